using UnityEngine;

public static class LuaConst
{
    /// <summary>
    /// lua代码根目录
    /// </summary>
    public static string luaDir = Application.dataPath + "/LuaFramework/Lua";

    /// <summary>
    /// toLua根目录
    /// </summary>
    public static string toluaDir = Application.dataPath + "/LuaFramework/ToLua/Lua";

    /// <summary>
    /// Static fields initialize in textual order. osDir must stay above luaResDir and luaResDir
    /// above zbsDir, or they read null. The fixed "Android" value is used on every platform.
    /// </summary>
    public static string osDir = "Android";

    /// <summary>
    /// lua代码AssetBundle的目录
    /// </summary>
    public static string luaResDir = string.Format("{0}/{1}/Lua", Application.persistentDataPath, osDir);

    /// <summary>
    /// 这里如果修改了，Setup Tools里面的Copy ZeroBraneStudio也要修改
    /// </summary>
    public static string zbsDir = luaResDir + "/mobdebug/";

    /// <summary>
    /// 如果开启了luasocket，就需要设定加载路劲
    /// 访问时，直接调用函数名就可以，较之前有变化
    /// </summary>
    public static bool openLuaSocket = true;

    /// <summary>
    /// 开启lua代码调式，必须开启luasocket
    /// </summary>
    public static bool openLuaDebugger = false;
}

/*
 * Compile-time switches and names, plus a few mutable statics that the framework shares. The
 * constants select debug, bundle, update and bytecode modes and set the frame rate and volume
 * factor. They also hold the pieces used to build asset and bundle paths. The static fields hold
 * network endpoints and login state that other code can overwrite at runtime.
 */
using System.Runtime.InteropServices;
using UnityEngine;


namespace LuaFramework {
    public class AppConst {
        public const bool DebugMode = false;                       //调试模式
        public const bool AssetBundleMode = true;                  //资源打包
        public const bool ExampleMode = true;                      //示例模式
        public const bool UpdateMode = false;                       //更新模式
        public const bool LuaByteMode = false;                       //Lua字节码
        public const bool LuaBundleMode = false;                    //Lua代码AssetBundle
        public const int TimerInterval = 1;
        public const int GameFrameRate = 60;                        //游戏帧频
        public const float SoundVolumeScale = 0.5f;             //音效音量系数

        public const string AppName = "LuaFramework";               //应用程序名称
        public const string LuaTempDir = "Lua/";                    //临时目录
        /// <summary>
        /// Built from AppName at compile time, so it reads "LuaFramework_"; renaming AppName
        /// changes both.
        /// </summary>
        public const string AppPrefix = AppName + "_";              //应用程序前缀
        /// <summary>
        /// Appended to bundle names; for example, LuaBehaviour unloads "&lt;panel&gt;.unity3d" when
        /// it is destroyed.
        /// </summary>
        public const string ExtName = ".unity3d";                   //资源拓展名
        public const string AssetDir = "StreamingAssets";           //素材目录
        public const string BuildsDir = "_Match/Builds";                 //构建目录
        /// <summary>
        /// Matches one bracketed run of ASCII letters and digits, such as "[ab12]"; other
        /// characters inside the brackets prevent a match.
        /// </summary>
        public const string EmojiRegexStr = @"\[[a-z0-9A-Z]+\]";

        /// <summary>
        /// Format template: the {0} slot must be filled by string.Format before the address is
        /// used.
        /// </summary>
        public const string WebUrl = "http://patch.studio.example/2/patchinfo/patch_{0}.json";
        public const string HttpGMLogUrl = "";

       

        /// <summary>
        /// 获取框架根目录
        /// </summary>
        public static string FrameworkRoot { //c#侧全局定位
            get {
                // Resolved on each read from Application.dataPath, so it follows the platform's
                // data folder.
                return Application.dataPath + "/" + AppName; 
            }
        }

        /// <summary>
        /// These fields are not const, so runtime code may replace them; the initializers are only
        /// starting values.
        /// </summary>
        public static string UserId = string.Empty;
        public static int SocketPort = 56789;
        public static string SocketAddress = "192.168.1.173";
        
        public static int ChatSocketPort = 5678;
        public static string ChatSocketAddress = "192.168.1.173";

        /// <summary>
        /// Both IDs are read from GMDefine once, when this class's statics are initialized.
        /// </summary>
        public static int ChannelID = (int)GMDefine.channel;
        public static int PlatformID = (int)GMDefine.platform;
        public static bool isLoginSuccess = false;

    }
}

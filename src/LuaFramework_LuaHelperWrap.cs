/*
 * Registers a static library named LuaHelper rather than a class. Its only function,
 * GetObjPoolManager, takes no arguments and returns the object pool manager to Lua.
 */
using System;
using LuaInterface;

public class LuaFramework_LuaHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("LuaHelper");
		L.RegFunction("GetObjPoolManager", GetObjPoolManager);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetObjPoolManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.ObjectPoolManager o = LuaFramework.LuaHelper.GetObjPoolManager();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

/*
 * Binds PingTool, a MonoBehaviour, to Lua with an accessor for its shared instance, a ping check,
 * a GPS request, equality and string conversion. Instance is exposed read-only, and each callback
 * turns exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class PingToolWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PingTool), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("CheckPing", CheckPing);
		L.RegFunction("GetDeviceGPS", GetDeviceGPS);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// No setter is registered, so this binding gives Lua no way to assign PingTool.Instance.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Static, zero-argument call, so Lua uses PingTool.GetInstance() with a dot rather
			// than a colon.
			PingTool o = PingTool.GetInstance();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckPing(IntPtr L)
	{
		try
		{
			// Three stack slots are expected: self, the target string, and a Lua function taking
			// one float.
			ToLua.CheckArgsCount(L, 3);
			PingTool obj = (PingTool)ToLua.CheckObject<PingTool>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			System.Action<float> arg1 = (System.Action<float>)ToLua.CheckDelegate<System.Action<float>>(L, 3);
			obj.CheckPing(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeviceGPS(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PingTool obj = (PingTool)ToLua.CheckObject<PingTool>(L, 1);
			System.Action<string, string> arg0 = (System.Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 2);
			// Unlike the static PhoneInfoTools.GetDeviceGPS, this is an instance method that
			// receives only the callback.
			obj.GetDeviceGPS(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.Push(L, PingTool.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

/*
 * Binds PhoneInfoTools to Lua as a plain object class whose device queries are static. Battery,
 * Wi-Fi level, mobile signal, device identifiers and GPS are reached directly on the class table
 * without an instance. Each query callback checks that no arguments were passed, calls the static
 * method and pushes its result as a Lua number, integer or string. New creates instances, and any
 * exception is converted into a Lua error.
 */
using System;
using LuaInterface;

public class PhoneInfoToolsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PhoneInfoTools), typeof(object), null);
		L.RegFunction("GetBatteryData", GetBatteryData);
		L.RegFunction("GetWifiLevel", GetWifiLevel);
		L.RegFunction("GetMobileDbm", GetMobileDbm);
		L.RegFunction("GetDeviceIMEI", GetDeviceIMEI);
		L.RegFunction("GetDeviceModle", GetDeviceModle);
		L.RegFunction("GetDevicePhoneNumber", GetDevicePhoneNumber);
		L.RegFunction("GetDeviceGPS", GetDeviceGPS);
		// Lua constructs instances as PhoneInfoTools.New(), which routes to _CreatePhoneInfoTools.
		L.RegFunction("New", _CreatePhoneInfoTools);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBatteryData(IntPtr L)
	{
		try
		{
			// Static call with no self slot, so exactly zero arguments are accepted;
			// PhoneInfoTools:GetBatteryData() would pass the class table and fail this check.
			ToLua.CheckArgsCount(L, 0);
			float o = PhoneInfoTools.GetBatteryData();
			// The float becomes a Lua number; returning 1 tells Lua that one result sits on the
			// stack.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWifiLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = PhoneInfoTools.GetWifiLevel();
			// The int is pushed as a Lua integer, and GetMobileDbm below does the same.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMobileDbm(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = PhoneInfoTools.GetMobileDbm();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeviceIMEI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = PhoneInfoTools.GetDeviceIMEI();
			// The string goes to Lua as-is, and the two string getters below do the same.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeviceModle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = PhoneInfoTools.GetDeviceModle();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDevicePhoneNumber(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = PhoneInfoTools.GetDevicePhoneNumber();
			LuaDLL.lua_pushstring(L, o);
			return 1;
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
			// Being static, index 1 is the MonoBehaviour argument itself, not self; index 2 must
			// be a Lua function convertible to Action<string, string>.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)ToLua.CheckObject<UnityEngine.MonoBehaviour>(L, 1);
			System.Action<string, string> arg1 = (System.Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 2);
			PhoneInfoTools.GetDeviceGPS(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePhoneInfoTools(IntPtr L)
	{
		try
		{
			// lua_gettop yields the argument count, and only the zero-argument form is supported:
			// New() returns an instance, while New(1) raises the invalid-arguments error.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				PhoneInfoTools o = new PhoneInfoTools();
				// PushObject wraps the new plain C# object as userdata so Lua holds a reference to
				// it.
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PhoneInfoTools.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

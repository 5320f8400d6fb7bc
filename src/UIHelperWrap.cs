/*
 * Gives Lua access to UIHelper's static helpers, a constructor named New and string conversion,
 * with object as the Lua base and no equality entry. The five getters take no arguments and push
 * one string each; the three setters check their Unity-typed arguments, call the helper and push
 * nothing. Every callback returns the count of values it left on the stack and converts any
 * exception into a Lua error.
 */
using System;
using LuaInterface;

public class UIHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIHelper), typeof(object), null);
		L.RegFunction("GetDeviceID", GetDeviceID);
		L.RegFunction("GetSystemTime", GetSystemTime);
		L.RegFunction("GetWifiState", GetWifiState);
		L.RegFunction("GetSignalState", GetSignalState);
		L.RegFunction("GetElectricState", GetElectricState);
		L.RegFunction("SetTextWithEllipsis", SetTextWithEllipsis);
		L.RegFunction("SetRotateModelTransfrom", SetRotateModelTransfrom);
		L.RegFunction("Player2DSound", Player2DSound);
		L.RegFunction("New", _CreateUIHelper);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeviceID(IntPtr L)
	{
		try
		{
			// Any argument passed from Lua, even an explicit nil, fails this count check before
			// the helper runs.
			ToLua.CheckArgsCount(L, 0);
			string o = UIHelper.GetDeviceID();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSystemTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = UIHelper.GetSystemTime();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWifiState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = UIHelper.GetWifiState();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSignalState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = UIHelper.GetSignalState();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetElectricState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = UIHelper.GetElectricState();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTextWithEllipsis(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// CheckObject rejects a value of another type, so the error is raised here rather than
			// inside the helper.
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			UIHelper.SetTextWithEllipsis(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRotateModelTransfrom(IntPtr L)
	{
		try
		{
			// Exactly one argument is required; the Transform is handed to the helper unchanged
			// and nothing is returned to Lua.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UIHelper.SetRotateModelTransfrom(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Player2DSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.AudioClip arg0 = (UnityEngine.AudioClip)ToLua.CheckObject<UnityEngine.AudioClip>(L, 1);
			UIHelper.Player2DSound(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIHelper(IntPtr L)
	{
		try
		{
			// Only a call with no arguments builds an instance; UIHelper.New(x) goes to the error
			// branch below.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				UIHelper o = new UIHelper();
				// The new instance becomes the single result of New.
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UIHelper.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

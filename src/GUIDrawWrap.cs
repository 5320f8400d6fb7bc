/*
 * Exposes the GUIDraw component type to Lua. Register builds its class table with MonoBehaviour as
 * the base, plus an equality metamethod and two string fields, label and lblNumHandle. Reads and
 * writes of those fields go straight to static members of GUIDraw, so every script sees one shared
 * value.
 */
using System;
using LuaInterface;

public class GUIDrawWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GUIDraw), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("label", get_label, set_label);
		L.RegVar("lblNumHandle", get_lblNumHandle, set_lblNumHandle);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This is Unity's == on UnityEngine.Object, so a destroyed object compares equal to
			// nil. A value that is not a UnityEngine.Object fails the cast, and the catch turns
			// that into a Lua error.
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
	static int get_label(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, GUIDraw.label);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_label(IntPtr L)
	{
		try
		{
			// The new value is taken from slot 2, not slot 1.
			string arg0 = ToLua.CheckString(L, 2);
			GUIDraw.label = arg0;
			// The setter pushes nothing, so it reports 0 results to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lblNumHandle(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, GUIDraw.lblNumHandle);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lblNumHandle(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			GUIDraw.lblNumHandle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

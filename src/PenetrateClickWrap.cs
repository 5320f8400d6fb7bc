/*
 * Binds PenetrateClick, a MonoBehaviour, to Lua so scripts can forward pointer down, up and click
 * events to it, set its penetrate flag and compare instances. Each callback validates the Lua
 * stack, calls the matching instance method, and turns any thrown exception into a Lua error
 * through toluaL_exception instead of letting it cross the native boundary. The int each callback
 * returns is the number of values it left on the Lua stack.
 */
using System;
using LuaInterface;

public class PenetrateClickWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PenetrateClick), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("OnPointerDown", OnPointerDown);
		L.RegFunction("OnPointerUp", OnPointerUp);
		L.RegFunction("OnPointerClick", OnPointerClick);
		L.RegFunction("IsPenetrate", IsPenetrate);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		try
		{
			// Exactly two stack slots are needed: the instance (self, supplied by colon-call
			// syntax) at index 1 and the PointerEventData at index 2. Any other count raises a Lua
			// error.
			ToLua.CheckArgsCount(L, 2);
			PenetrateClick obj = (PenetrateClick)ToLua.CheckObject<PenetrateClick>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerDown(arg0);
			// Returns 0 because nothing is pushed back to Lua; OnPointerUp and OnPointerClick
			// below follow the same shape.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PenetrateClick obj = (PenetrateClick)ToLua.CheckObject<PenetrateClick>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerUp(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PenetrateClick obj = (PenetrateClick)ToLua.CheckObject<PenetrateClick>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerClick(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPenetrate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PenetrateClick obj = (PenetrateClick)ToLua.CheckObject<PenetrateClick>(L, 1);
			// luaL_checkboolean requires an actual boolean at index 2, so passing a number or nil
			// raises a Lua error instead of being coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsPenetrate(arg0);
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
			// Unity's overloaded == treats a destroyed component as equal to null, so a destroyed
			// PenetrateClick compares like a missing one.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

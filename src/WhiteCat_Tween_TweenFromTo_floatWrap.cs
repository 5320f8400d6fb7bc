/*
 * Exposes TweenFromTo<float> to Lua through ToLua under the Lua class name TweenFromTo_float,
 * derived from Tweener.TweenAnimation. Register binds the tween's methods, the __eq and __tostring
 * metamethods and the current, from and to fields to the callbacks below. Each callback reads its
 * arguments from the Lua stack and returns the count of values it pushed. Float values cross as
 * Lua numbers: getters widen them and setters narrow them. Exceptions are caught and raised as Lua
 * errors through toluaL_exception.
 */
using System;
using LuaInterface;
using WhiteCat.Tween;

public class WhiteCat_Tween_TweenFromTo_floatWrap
{
	public WhiteCat_Tween_TweenFromTo_floatWrap()
	{
	}
	/// <summary>
	/// Entries registered between BeginClass and EndClass belong to that class, so this order must
	/// be kept.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TweenFromTo<float>), typeof(Tweener.TweenAnimation), "TweenFromTo_float");
		L.RegFunction("OnRecord", OnRecord);
		L.RegFunction("OnRestore", OnRestore);
		L.RegFunction("SetFromToCurrent", SetFromToCurrent);
		L.RegFunction("SetToToCurrent", SetToToCurrent);
		L.RegFunction("SetCurrentToFrom", SetCurrentToFrom);
		L.RegFunction("SetCurrentToTo", SetCurrentToTo);
		L.RegFunction("Reset", Reset);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("current", get_current, set_current);
		L.RegVar("from", get_from, set_from);
		L.RegVar("to", get_to, set_to);
		L.EndClass();
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnRecord(IntPtr L)
	{
		int result;
		try
		{
			// Only the tween itself may be passed, as in tween:Reset(); a different argument count
			// raises a Lua error before any call.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject fails with a Lua error unless argument 1 is a TweenFromTo<float>.
			TweenFromTo<float> tweenFromTo = (TweenFromTo<float>)ToLua.CheckObject<TweenFromTo<float>>(L, 1);
			tweenFromTo.OnRecord();
			result = 0;
		}
		catch (Exception e)
		{
			// The C# exception becomes a Lua error, and toluaL_exception's return value is handed
			// back as the result.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnRestore(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TweenFromTo<float> tweenFromTo = (TweenFromTo<float>)ToLua.CheckObject<TweenFromTo<float>>(L, 1);
			tweenFromTo.OnRestore();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFromToCurrent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TweenFromTo<float> tweenFromTo = (TweenFromTo<float>)ToLua.CheckObject<TweenFromTo<float>>(L, 1);
			tweenFromTo.SetFromToCurrent();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetToToCurrent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TweenFromTo<float> tweenFromTo = (TweenFromTo<float>)ToLua.CheckObject<TweenFromTo<float>>(L, 1);
			tweenFromTo.SetToToCurrent();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCurrentToFrom(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TweenFromTo<float> tweenFromTo = (TweenFromTo<float>)ToLua.CheckObject<TweenFromTo<float>>(L, 1);
			tweenFromTo.SetCurrentToFrom();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCurrentToTo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TweenFromTo<float> tweenFromTo = (TweenFromTo<float>)ToLua.CheckObject<TweenFromTo<float>>(L, 1);
			tweenFromTo.SetCurrentToTo();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Reset(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TweenFromTo<float> tweenFromTo = (TweenFromTo<float>)ToLua.CheckObject<TweenFromTo<float>>(L, 1);
			tweenFromTo.Reset();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Equality is decided by UnityEngine.Object's == operator after both operands are
			// cast; an operand that is not a UnityEngine.Object makes the cast throw.
			bool b = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, b);
			// One boolean was pushed, so the result is 1.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_current(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// No type check is made on the receiver; a nil or wrong value fails in the cast or the
			// field access and lands in the catch.
			obj = ToLua.ToObject(L, 1);
			TweenFromTo<float> tweenFromTo = (TweenFromTo<float>)obj;
			float d = tweenFromTo.current;
			// The float is widened to a Lua number, so a stored 0.1f reads back in Lua as about
			// 0.100000001490116, not 0.1.
			LuaDLL.lua_pushnumber(L, d);
			result = 1;
		}
		catch (Exception e)
		{
			// The receiver and a nil-index message are passed so the error can report a missing
			// object rather than only the raw exception.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index current on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_from(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TweenFromTo<float> tweenFromTo = (TweenFromTo<float>)obj;
			float d = tweenFromTo.from;
			LuaDLL.lua_pushnumber(L, d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index from on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_to(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TweenFromTo<float> tweenFromTo = (TweenFromTo<float>)obj;
			float d = tweenFromTo.to;
			LuaDLL.lua_pushnumber(L, d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index to on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_current(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TweenFromTo<float> tweenFromTo = (TweenFromTo<float>)obj;
			// luaL_checknumber raises a Lua error if argument 2 is not a number. The double is
			// then narrowed to float, so assigning 0.1 stores the nearest float, about
			// 0.10000000149, and very large values lose precision.
			float current = (float)LuaDLL.luaL_checknumber(L, 2);
			tweenFromTo.current = current;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index current on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_from(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TweenFromTo<float> tweenFromTo = (TweenFromTo<float>)obj;
			float from = (float)LuaDLL.luaL_checknumber(L, 2);
			tweenFromTo.from = from;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index from on a nil value");
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_to(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TweenFromTo<float> tweenFromTo = (TweenFromTo<float>)obj;
			float to = (float)LuaDLL.luaL_checknumber(L, 2);
			// A setter pushes nothing back, so it returns 0 after the assignment.
			tweenFromTo.to = to;
			result = 0;
		}
		catch (Exception e)
		{
			// The message names the field being written so the Lua error points at the failed
			// assignment.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index to on a nil value");
		}
		return result;
	}
}

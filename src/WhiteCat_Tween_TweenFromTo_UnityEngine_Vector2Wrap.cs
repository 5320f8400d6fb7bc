/*
 * Exposes TweenFromTo<Vector2> to Lua through ToLua. Register builds a Lua class named
 * TweenFromTo_UnityEngine_Vector2 with Tweener.TweenAnimation as its base, and binds each callback
 * below to a method, metamethod or field name. Every callback receives the Lua state, reads its
 * arguments from the Lua stack, acts on the tween, and returns how many values it pushed back.
 * Method callbacks check the receiver's type with CheckObject, while field accessors only cast it.
 * In every callback, exceptions are caught and turned into Lua errors through toluaL_exception
 * rather than left to escape.
 */
using System;
using LuaInterface;
using UnityEngine;
using WhiteCat.Tween;

public class WhiteCat_Tween_TweenFromTo_UnityEngine_Vector2Wrap
{
	public WhiteCat_Tween_TweenFromTo_UnityEngine_Vector2Wrap()
	{
	}
	/// <summary>
	/// BeginClass must come first and EndClass last, because every RegFunction and RegVar in
	/// between attaches to that open class. __eq and __tostring are Lua metamethod names, so == and
	/// tostring applied to a tween in Lua reach op_Equality and ToLua.op_ToString.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TweenFromTo<Vector2>), typeof(Tweener.TweenAnimation), "TweenFromTo_UnityEngine_Vector2");
		L.RegFunction("OnRecord", OnRecord);
		L.RegFunction("OnRestore", OnRestore);
		L.RegFunction("SetFromToCurrent", SetFromToCurrent);
		L.RegFunction("SetToToCurrent", SetToToCurrent);
		L.RegFunction("SetCurrentToFrom", SetCurrentToFrom);
		L.RegFunction("SetCurrentToTo", SetCurrentToTo);
		L.RegFunction("Reset", Reset);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so reading or assigning current, from or to in
		// Lua runs the get_ or set_ callback below instead of a method call.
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
			// Exactly one argument, the tween itself, is accepted, which matches a Lua call like
			// tween:OnRecord(); any other count raises a Lua error before the tween is touched.
			ToLua.CheckArgsCount(L, 1);
			TweenFromTo<Vector2> tweenFromTo = (TweenFromTo<Vector2>)ToLua.CheckObject<TweenFromTo<Vector2>>(L, 1);
			tweenFromTo.OnRecord();
			// Zero is the number of values pushed, so the Lua call returns nothing.
			result = 0;
		}
		catch (Exception e)
		{
			// The C# exception is converted into a Lua error, and the callback returns whatever
			// toluaL_exception returns.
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
			TweenFromTo<Vector2> tweenFromTo = (TweenFromTo<Vector2>)ToLua.CheckObject<TweenFromTo<Vector2>>(L, 1);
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
			TweenFromTo<Vector2> tweenFromTo = (TweenFromTo<Vector2>)ToLua.CheckObject<TweenFromTo<Vector2>>(L, 1);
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
			TweenFromTo<Vector2> tweenFromTo = (TweenFromTo<Vector2>)ToLua.CheckObject<TweenFromTo<Vector2>>(L, 1);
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
			TweenFromTo<Vector2> tweenFromTo = (TweenFromTo<Vector2>)ToLua.CheckObject<TweenFromTo<Vector2>>(L, 1);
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
			TweenFromTo<Vector2> tweenFromTo = (TweenFromTo<Vector2>)ToLua.CheckObject<TweenFromTo<Vector2>>(L, 1);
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
			TweenFromTo<Vector2> tweenFromTo = (TweenFromTo<Vector2>)ToLua.CheckObject<TweenFromTo<Vector2>>(L, 1);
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
			// Both operands of a Lua == come in as two stack values; each must be a
			// UnityEngine.Object, or the cast throws and is reported as a Lua error.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// The comparison uses UnityEngine.Object's == operator, not reference equality on the
			// Lua values.
			bool b = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, b);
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
			// The receiver is not type-checked here, unlike in the method callbacks; a value of
			// another type fails the cast below and is caught like any other exception.
			obj = ToLua.ToObject(L, 1);
			TweenFromTo<Vector2> tweenFromTo = (TweenFromTo<Vector2>)obj;
			Vector2 o = tweenFromTo.current;
			// Push converts the Vector2 into its Lua-side value, and the result of 1 tells Lua one
			// value is on the stack.
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			// obj is passed along with a nil-index message, so the error can describe a receiver
			// that did not resolve to an object.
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
			TweenFromTo<Vector2> tweenFromTo = (TweenFromTo<Vector2>)obj;
			Vector2 o = tweenFromTo.from;
			ToLua.Push(L, o);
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
			TweenFromTo<Vector2> tweenFromTo = (TweenFromTo<Vector2>)obj;
			Vector2 o = tweenFromTo.to;
			ToLua.Push(L, o);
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
			TweenFromTo<Vector2> tweenFromTo = (TweenFromTo<Vector2>)obj;
			// In a Lua field write such as tween.current = v, index 1 holds the tween and index 2
			// holds v, which ToVector2 reads as a Vector2.
			Vector2 current = ToLua.ToVector2(L, 2);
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
			TweenFromTo<Vector2> tweenFromTo = (TweenFromTo<Vector2>)obj;
			Vector2 from = ToLua.ToVector2(L, 2);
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
			TweenFromTo<Vector2> tweenFromTo = (TweenFromTo<Vector2>)obj;
			Vector2 to = ToLua.ToVector2(L, 2);
			// No values are pushed for an assignment, so the result is 0.
			tweenFromTo.to = to;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index to on a nil value");
		}
		return result;
	}
}

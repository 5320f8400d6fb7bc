/*
 * Exposes the PoolScroll component to Lua through tolua. Register declares the class with
 * MonoBehaviour as its base and binds one method, an equality metamethod, three read-write fields
 * and two events, each to a static callback below. Every callback gets the raw Lua state, reads
 * its arguments from stack slots with the object itself in slot 1, pushes any result and returns
 * how many values it pushed. Exceptions are caught and turned into Lua errors so they do not
 * escape into native code.
 */
using System;
using LuaInterface;
using UnityEngine.UI;

public class PoolScrollWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass must come before every RegFunction and RegVar, and EndClass closes the class;
		// naming MonoBehaviour as the base class ties this type to it on the Lua side.
		L.BeginClass(typeof(PoolScroll), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("RefillCells", RefillCells);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("prefabSource", get_prefabSource, set_prefabSource);
		L.RegVar("totalCount", get_totalCount, set_totalCount);
		L.RegVar("content", get_content, set_content);
		// The events are registered as vars with a getter and setter, because Lua reaches them
		// through field access and assignment rather than a method call.
		L.RegVar("ActionOnCellRefresh", get_ActionOnCellRefresh, set_ActionOnCellRefresh);
		L.RegVar("ActionOnRefillCells", get_ActionOnRefillCells, set_ActionOnRefillCells);
		L.EndClass();
	}

	/// <summary>
	/// Requires exactly one argument, the PoolScroll itself, so Lua calls it as
	/// scroll:RefillCells(); nothing is pushed, hence the return of 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefillCells(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PoolScroll poolScroll = (PoolScroll)ToLua.CheckObject<PoolScroll>(L, 1);
			poolScroll.RefillCells();
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	/// <summary>
	/// Casting to UnityEngine.Object makes == use Unity's overloaded comparison rather than plain
	/// reference identity, so a destroyed component compares equal to null as it does in C#.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool flag = obj == obj2;
			LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_prefabSource(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it to the error report; if slot 1
		// converts to null, the field read throws and the report carries the nil-index message.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolScroll poolScroll = (PoolScroll)obj;
			LoopScrollPrefabSource prefabSource = poolScroll.prefabSource;
			ToLua.PushObject(L, prefabSource);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, obj, "attempt to index prefabSource on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_totalCount(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolScroll poolScroll = (PoolScroll)obj;
			int totalCount = poolScroll.totalCount;
			LuaDLL.lua_pushinteger(L, totalCount);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, obj, "attempt to index totalCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_content(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolScroll poolScroll = (PoolScroll)obj;
            UnityEngine.Transform content = poolScroll.content;
			ToLua.Push(L, content);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, obj, "attempt to index content on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ActionOnCellRefresh(IntPtr L)
	{
		// Pushes a fresh EventObject holding only the delegate type, never the current
		// subscribers; the setter below expects one of these back, with op and func filled in by
		// the Lua-side add or subtract.
		ToLua.Push(L, new EventObject(typeof(Action<UnityEngine.Transform, int, bool>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ActionOnRefillCells(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(Action<int>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_prefabSource(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolScroll poolScroll = (PoolScroll)obj;
			LoopScrollPrefabSource loopScrollPrefabSource = (LoopScrollPrefabSource)ToLua.CheckObject<LoopScrollPrefabSource>(L, 2);
			poolScroll.prefabSource = loopScrollPrefabSource;
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, obj, "attempt to index prefabSource on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_totalCount(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolScroll poolScroll = (PoolScroll)obj;
			// luaL_checknumber returns a double and the int cast truncates toward zero, so 3.7
			// stores 3 and -2.5 stores -2; a non-number in slot 2 raises a Lua error before the
			// field changes.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			poolScroll.totalCount = num;
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, obj, "attempt to index totalCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_content(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolScroll poolScroll = (PoolScroll)obj;
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			poolScroll.content = transform;
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, obj, "attempt to index content on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ActionOnCellRefresh(IntPtr L)
	{
		try
		{
			PoolScroll poolScroll = (PoolScroll)ToLua.CheckObject(L, 1, typeof(PoolScroll));
			EventObject eventObject = null;

			// Only userdata is accepted as the assigned value; a plain Lua function or nil is
			// refused, so outside code cannot replace the whole delegate, matching C# event rules.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'PoolScroll.ActionOnCellRefresh' can only appear on the left hand side of += or -= when used outside of the type 'PoolScroll'");
			}

			// Add and Sub map to += and -= on the event; if func is not exactly this delegate type
			// the cast throws and becomes a Lua error. Any other op falls through both branches
			// and changes nothing.
			if (eventObject.op == EventOp.Add)
			{
				Action<UnityEngine.Transform, int, bool> action = (Action<UnityEngine.Transform, int, bool>)eventObject.func;
				poolScroll.ActionOnCellRefresh += action;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				Action<UnityEngine.Transform, int, bool> action2 = (Action<UnityEngine.Transform, int, bool>)eventObject.func;
				poolScroll.ActionOnCellRefresh -= action2;
			}

			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ActionOnRefillCells(IntPtr L)
	{
		try
		{
			PoolScroll poolScroll = (PoolScroll)ToLua.CheckObject(L, 1, typeof(PoolScroll));
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'PoolScroll.ActionOnRefillCells' can only appear on the left hand side of += or -= when used outside of the type 'PoolScroll'");
			}

			// Same handling as ActionOnCellRefresh, with Action<int> as the delegate type.
			if (eventObject.op == EventOp.Add)
			{
				Action<int> action = (Action<int>)eventObject.func;
				poolScroll.ActionOnRefillCells += action;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				Action<int> action2 = (Action<int>)eventObject.func;
				poolScroll.ActionOnRefillCells -= action2;
			}

			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}
}

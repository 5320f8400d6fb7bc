/*
 * Exposes the PoolCenterOnChild component to Lua scripts through the ToLua binding layer. Register
 * declares the class, with MonoBehaviour as its base, and maps Lua names to static callbacks. Each
 * callback reads its arguments off the Lua stack by position, with the component instance in slot
 * 1. It then calls the matching C# member, pushes any result and returns how many values it
 * pushed. Exceptions raised inside a callback are reported to Lua as errors. The two events cannot
 * be read as values: their getters return a fresh EventObject, and their setters only accept += or
 * -= style updates.
 */
using System;
using LuaInterface;

public class PoolCenterOnChildWrap
{
	public PoolCenterOnChildWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// BeginClass and EndClass bracket the whole registration, so every function and variable
		// must be added between them. Passing MonoBehaviour as the base ties this class to the
		// members registered for that type.
		L.BeginClass(typeof(PoolCenterOnChild), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("MoveToIndex", MoveToIndex);
		L.RegFunction("MoveLast", MoveLast);
		L.RegFunction("MoveNext", MoveNext);
		L.RegFunction("OnEndDrag", OnEndDrag);
		L.RegFunction("OnDrag", OnDrag);
		// __eq compares both operands as UnityEngine.Object, so equality in Lua follows Unity's
		// overloaded == rather than plain reference identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("centerSpeed", get_centerSpeed, set_centerSpeed);
		L.RegVar("_scrollView", get__scrollView, set__scrollView);
		L.RegVar("poolScroll", get_poolScroll, set_poolScroll);
		L.RegVar("grid", get_grid, set_grid);
		L.RegVar("Centering", get_Centering, set_Centering);
		// ChildCount and ChildIndex are given a null setter, so Lua can read them but not assign
		// them.
		L.RegVar("ChildCount", get_ChildCount, null);
		L.RegVar("ChildIndex", get_ChildIndex, null);
		L.RegVar("onCenter", get_onCenter, set_onCenter);
		L.RegVar("OnCenterMoved", get_OnCenterMoved, set_OnCenterMoved);
		// Registers the delegate type itself as a callable, so Lua can build an OnCenterHandler
		// from a Lua function (see PoolCenterOnChild_OnCenterHandler).
		L.RegFunction("OnCenterHandler", PoolCenterOnChild_OnCenterHandler);
		L.EndClass();
	}

	/// <summary>
	/// Called from Lua as obj:MoveToIndex(i), where the colon syntax puts the instance in slot 1,
	/// so the argument count is checked as two.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MoveToIndex(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)ToLua.CheckObject<PoolCenterOnChild>(L, 1);
			// Lua numbers arrive as doubles, and the int cast truncates toward zero: 2.9 moves to
			// index 2, and -0.5 moves to index 0.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			poolCenterOnChild.MoveToIndex(index);
			// Returning 0 tells Lua that the call produced no results.
			return 0;
		}
		catch (Exception e)
		{
			// toluaL_exception reports the caught exception to Lua as an error, and the callback
			// returns its value.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MoveLast(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)ToLua.CheckObject<PoolCenterOnChild>(L, 1);
			// The int that MoveLast returns is pushed back, so Lua receives one result.
			int num = poolCenterOnChild.MoveLast();
			LuaDLL.lua_pushinteger(L, num);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MoveNext(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)ToLua.CheckObject<PoolCenterOnChild>(L, 1);
			// Like MoveLast, this yields exactly one integer result to Lua.
			int num = poolCenterOnChild.MoveNext();
			LuaDLL.lua_pushinteger(L, num);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEndDrag(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)ToLua.CheckObject<PoolCenterOnChild>(L, 1);
			// Slot 2 must hold a real PointerEventData; CheckObject raises an error for any other
			// value.
			UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			poolCenterOnChild.OnEndDrag(eventData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDrag(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)ToLua.CheckObject<PoolCenterOnChild>(L, 1);
			UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			// This lets Lua forward a drag event to the component by hand.
			poolCenterOnChild.OnDrag(eventData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value in either slot that is not a Unity object
			// makes the cast throw, and that surfaces as a Lua error.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Under Unity's ==, a destroyed object compares equal to null.
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_centerSpeed(System.IntPtr L)
	{
		// obj is declared before the try so the catch can still see what slot 1 held. The catch
		// passes it, together with the nil-index message, to toluaL_exception.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)obj;
			float centerSpeed = poolCenterOnChild.centerSpeed;
			// The float is widened to double because Lua numbers are doubles.
			LuaDLL.lua_pushnumber(L, (double)centerSpeed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index centerSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__scrollView(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)obj;
			UnityEngine.UI.ScrollRect _scrollView = poolCenterOnChild._scrollView;
			// Object references go through ToLua.Push, unlike numbers and booleans, which use the
			// primitive lua_push calls.
			ToLua.Push(L, _scrollView);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _scrollView on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_poolScroll(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)obj;
			PoolScroll poolScroll = poolCenterOnChild.poolScroll;
			ToLua.Push(L, poolScroll);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index poolScroll on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_grid(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)obj;
			UnityEngine.UI.GridLayoutGroup grid = poolCenterOnChild.grid;
			ToLua.Push(L, grid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index grid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Centering(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)obj;
			bool centering = poolCenterOnChild.Centering;
			LuaDLL.lua_pushboolean(L, centering);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Centering on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ChildCount(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)obj;
			int childCount = poolCenterOnChild.ChildCount;
			LuaDLL.lua_pushinteger(L, childCount);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ChildCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ChildIndex(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)obj;
			int childIndex = poolCenterOnChild.ChildIndex;
			LuaDLL.lua_pushinteger(L, childIndex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ChildIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onCenter(System.IntPtr L)
	{
		// Reading the event never exposes its subscribers. Each read builds a new EventObject that
		// carries only the handler type, and Lua's += or -= on it produce the EventObject that
		// set_onCenter expects.
		ToLua.Push(L, new EventObject(typeof(PoolCenterOnChild.OnCenterHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnCenterMoved(System.IntPtr L)
	{
		// OnCenterMoved uses a plain Action, so its subscribers receive no arguments.
		ToLua.Push(L, new EventObject(typeof(Action)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_centerSpeed(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)obj;
			// luaL_checknumber raises a Lua error if slot 2 is not a number, and the cast to float
			// may lose precision.
			float centerSpeed = (float)LuaDLL.luaL_checknumber(L, 2);
			poolCenterOnChild.centerSpeed = centerSpeed;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index centerSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__scrollView(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)obj;
			// The new value is type-checked before assignment, so a wrong kind of object is
			// rejected and the field is left unchanged.
			UnityEngine.UI.ScrollRect _scrollView = (UnityEngine.UI.ScrollRect)ToLua.CheckObject<UnityEngine.UI.ScrollRect>(L, 2);
			poolCenterOnChild._scrollView = _scrollView;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _scrollView on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_poolScroll(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)obj;
			PoolScroll poolScroll = (PoolScroll)ToLua.CheckObject<PoolScroll>(L, 2);
			poolCenterOnChild.poolScroll = poolScroll;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index poolScroll on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_grid(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)obj;
			UnityEngine.UI.GridLayoutGroup grid = (UnityEngine.UI.GridLayoutGroup)ToLua.CheckObject<UnityEngine.UI.GridLayoutGroup>(L, 2);
			poolCenterOnChild.grid = grid;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index grid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Centering(System.IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)obj;
			// luaL_checkboolean rejects anything that is not a Lua boolean instead of applying Lua
			// truthiness.
			bool centering = LuaDLL.luaL_checkboolean(L, 2);
			poolCenterOnChild.Centering = centering;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Centering on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onCenter(System.IntPtr L)
	{
		// result is assigned only on the exception path; the normal and rejection paths return
		// directly from inside the try.
		int result;
		try
		{
			// Unlike the field setters, this one type-checks the receiver with CheckObject, so a
			// wrong object fails immediately rather than at a later cast.
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)ToLua.CheckObject(L, 1, typeof(PoolCenterOnChild));
			EventObject eventObject = null;
			// Only userdata is accepted here, meaning the EventObject built by += or -=. Assigning
			// a plain function or nil directly takes the error branch below.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'PoolCenterOnChild.onCenter' can only appear on the left hand side of += or -= when used outside of the type 'PoolCenterOnChild'");
			}
			// An EventObject whose op is neither Add nor Sub matches no branch, so the event is
			// left unchanged.
			if (eventObject.op == EventOp.Add)
			{
				// The cast assumes func holds an OnCenterHandler; a delegate of any other type
				// throws InvalidCastException, which the catch reports.
				PoolCenterOnChild.OnCenterHandler onCenterHandler = (PoolCenterOnChild.OnCenterHandler)eventObject.func;
				poolCenterOnChild.onCenter += onCenterHandler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				PoolCenterOnChild.OnCenterHandler onCenterHandler2 = (PoolCenterOnChild.OnCenterHandler)eventObject.func;
				poolCenterOnChild.onCenter -= onCenterHandler2;
			}
			return 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnCenterMoved(System.IntPtr L)
	{
		int result;
		try
		{
			PoolCenterOnChild poolCenterOnChild = (PoolCenterOnChild)ToLua.CheckObject(L, 1, typeof(PoolCenterOnChild));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'PoolCenterOnChild.OnCenterMoved' can only appear on the left hand side of += or -= when used outside of the type 'PoolCenterOnChild'");
			}
			if (eventObject.op == EventOp.Add)
			{
				Action onCenterMoved = (Action)eventObject.func;
				// Standard C# delegate rules apply: adding the same Action twice subscribes it
				// twice, and each -= removes one occurrence.
				poolCenterOnChild.OnCenterMoved += onCenterMoved;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				Action onCenterMoved2 = (Action)eventObject.func;
				poolCenterOnChild.OnCenterMoved -= onCenterMoved2;
			}
			return 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PoolCenterOnChild_OnCenterHandler(System.IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of arguments passed, and that count chooses between a
			// bare function and a function bound to a table.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			if (count == 1)
			{
				// With only a function, the delegate is created from that function alone.
				Delegate d = DelegateTraits<PoolCenterOnChild.OnCenterHandler>.Create(func);
				ToLua.Push(L, d);
			}
			else
			{
				// With two or more arguments, slot 2 must be a table, and it is bound to the
				// delegate as self; any further arguments are ignored.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate d2 = DelegateTraits<PoolCenterOnChild.OnCenterHandler>.Create(func, self);
				ToLua.Push(L, d2);
			}
			// Both branches push exactly one delegate, so Lua always receives one result.
			return 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}

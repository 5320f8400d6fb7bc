/*
 * Exposes DragItmeEvent to Lua: four drag callbacks that forward pointer data to the component,
 * equality and tostring, and four read-write handler properties. Methods expect the component at
 * stack position 1 and their argument at 2. Every wrapper catches C# exceptions and turns them
 * into Lua errors through toluaL_exception. Getters push the current handler delegate and setters
 * convert the Lua value at position 2 into the delegate type, so scripts can install their own
 * drag handlers.
 */
using System;
using LuaInterface;

public class DragItmeEventWrap
{
	public static void Register(LuaState L)
	{
		// MonoBehaviour as the base lets Lua reach inherited members through that class's
		// registration.
		L.BeginClass(typeof(DragItmeEvent), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("OnBeginDrag", OnBeginDrag);
		L.RegFunction("OnDrag", OnDrag);
		L.RegFunction("OnDrop", OnDrop);
		L.RegFunction("OnEndDrag", OnEndDrag);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each handler property gets both a getter and a setter, so Lua can read and replace it.
		L.RegVar("OnBeginDragItemHanlder", get_OnBeginDragItemHanlder, set_OnBeginDragItemHanlder);
		L.RegVar("OnDragItemHanlder", get_OnDragItemHanlder, set_OnDragItemHanlder);
		L.RegVar("OnDropItemHanlder", get_OnDropItemHanlder, set_OnDropItemHanlder);
		L.RegVar("OnEndDragItemHanlder", get_OnEndDragItemHanlder, set_OnEndDragItemHanlder);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		try
		{
			// Two arguments, the component itself and the PointerEventData; any other count raises
			// a Lua error before the call, and OnDrag, OnDrop and OnEndDrag below check the same
			// way.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error when position 1 is not a DragItmeEvent, unlike
			// ToObject in the property accessors.
			DragItmeEvent obj = (DragItmeEvent)ToLua.CheckObject<DragItmeEvent>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnBeginDrag(arg0);
			// Returns 0 because the method is void and nothing is pushed back.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DragItmeEvent obj = (DragItmeEvent)ToLua.CheckObject<DragItmeEvent>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DragItmeEvent obj = (DragItmeEvent)ToLua.CheckObject<DragItmeEvent>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnDrop(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DragItmeEvent obj = (DragItmeEvent)ToLua.CheckObject<DragItmeEvent>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnEndDrag(arg0);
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
			// Unity's == operator, so a destroyed component equals nil; if either argument is not
			// a UnityEngine.Object, the cast throws and the catch reports it to Lua.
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
	static int get_OnBeginDragItemHanlder(IntPtr L)
	{
		// Declared outside the try so the catch can hand the object to toluaL_exception together
		// with the nil-index message.
		object o = null;
		try
		{
			// ToObject does no type check; a nil self gives null, the member read then throws, and
			// the catch reports it.
			o = ToLua.ToObject(L, 1);
			DragItmeEvent obj = (DragItmeEvent)o;
			DragItmeEvent.OnBeginDragItem ret = obj.OnBeginDragItemHanlder;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnBeginDragItemHanlder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnBeginDragItemHanlder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			DragItmeEvent obj = (DragItmeEvent)o;
			// CheckDelegate converts the Lua value at position 2 into an OnBeginDragItem, raising
			// a Lua error when it cannot.
			DragItmeEvent.OnBeginDragItem arg0 = (DragItmeEvent.OnBeginDragItem)ToLua.CheckDelegate<DragItmeEvent.OnBeginDragItem>(L, 2);
			// Plain assignment, not +=, so the wrapper itself does not combine this handler with
			// one already set.
			obj.OnBeginDragItemHanlder = arg0;
			// A setter pushes nothing, so it returns 0.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnBeginDragItemHanlder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDragItemHanlder(IntPtr L)
	{
		object o = null;
		try
		{
			// Same pattern as the OnBeginDragItemHanlder getter, for the OnDragItem handler.
			o = ToLua.ToObject(L, 1);
			DragItmeEvent obj = (DragItmeEvent)o;
			DragItmeEvent.OnDragItem ret = obj.OnDragItemHanlder;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDragItemHanlder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnDragItemHanlder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			DragItmeEvent obj = (DragItmeEvent)o;
			// Converted with CheckDelegate into an OnDragItem, as in the begin-drag setter.
			DragItmeEvent.OnDragItem arg0 = (DragItmeEvent.OnDragItem)ToLua.CheckDelegate<DragItmeEvent.OnDragItem>(L, 2);
			obj.OnDragItemHanlder = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDragItemHanlder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDropItemHanlder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			DragItmeEvent obj = (DragItmeEvent)o;
			// Same pattern as the OnBeginDragItemHanlder getter, for the drop handler.
			DragItmeEvent.OnDropItem ret = obj.OnDropItemHanlder;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDropItemHanlder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnDropItemHanlder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			DragItmeEvent obj = (DragItmeEvent)o;
			// The drop handler is converted to OnDropItem the same way as the other setters.
			DragItmeEvent.OnDropItem arg0 = (DragItmeEvent.OnDropItem)ToLua.CheckDelegate<DragItmeEvent.OnDropItem>(L, 2);
			obj.OnDropItemHanlder = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDropItemHanlder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnEndDragItemHanlder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			DragItmeEvent obj = (DragItmeEvent)o;
			// Same getter pattern, for the end-drag handler.
			DragItmeEvent.OnEndDragItem ret = obj.OnEndDragItemHanlder;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnEndDragItemHanlder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnEndDragItemHanlder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			DragItmeEvent obj = (DragItmeEvent)o;
			// Converted to OnEndDragItem, completing the four setter pairs that share one shape.
			DragItmeEvent.OnEndDragItem arg0 = (DragItmeEvent.OnEndDragItem)ToLua.CheckDelegate<DragItmeEvent.OnEndDragItem>(L, 2);
			obj.OnEndDragItemHanlder = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnEndDragItemHanlder on a nil value");
		}
	}
}

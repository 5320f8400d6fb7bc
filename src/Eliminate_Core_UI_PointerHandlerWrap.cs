/*
 * Exposes the pointer handler component to Lua: its four pointer callbacks, static helpers that
 * attach or clear click and long-click Lua functions on a GameObject, equality and tostring, and
 * four read-write properties for the click delegates and the long-press duration. Instance methods
 * take the component at position 1; the static helpers take a GameObject there instead, so scripts
 * call them on the class table. Every wrapper catches C# exceptions and returns them to Lua as
 * errors through toluaL_exception.
 */
using System;
using LuaInterface;

public class Eliminate_Core_UI_PointerHandlerWrap
{
	public static void Register(LuaState L)
	{
		// MonoBehaviour as the base gives Lua the inherited members through that class's
		// registration.
		L.BeginClass(typeof(Eliminate.Core.UI.PointerHandler), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("OnPointerClick", OnPointerClick);
		L.RegFunction("OnPointerDown", OnPointerDown);
		L.RegFunction("OnPointerExit", OnPointerExit);
		L.RegFunction("OnPointerUp", OnPointerUp);
		// AddClick through ClearLongClick are static on the C# side but registered with
		// RegFunction like the instance methods; the difference shows only in what position 1 must
		// hold.
		L.RegFunction("AddClick", AddClick);
		L.RegFunction("ClearClick", ClearClick);
		L.RegFunction("AddLongClick", AddLongClick);
		L.RegFunction("ClearLongClick", ClearLongClick);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("onClick", get_onClick, set_onClick);
		L.RegVar("onDbClick", get_onDbClick, set_onDbClick);
		L.RegVar("onLongClick", get_onLongClick, set_onLongClick);
		L.RegVar("durationThreshold", get_durationThreshold, set_durationThreshold);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		try
		{
			// Self plus PointerEventData; OnPointerDown, OnPointerExit and OnPointerUp below take
			// the same two arguments and fail the same way on a wrong count or type.
			ToLua.CheckArgsCount(L, 2);
			Eliminate.Core.UI.PointerHandler obj = (Eliminate.Core.UI.PointerHandler)ToLua.CheckObject<Eliminate.Core.UI.PointerHandler>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerClick(arg0);
			// Void call, so no results are pushed.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Eliminate.Core.UI.PointerHandler obj = (Eliminate.Core.UI.PointerHandler)ToLua.CheckObject<Eliminate.Core.UI.PointerHandler>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerDown(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerExit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Eliminate.Core.UI.PointerHandler obj = (Eliminate.Core.UI.PointerHandler)ToLua.CheckObject<Eliminate.Core.UI.PointerHandler>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerExit(arg0);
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
			Eliminate.Core.UI.PointerHandler obj = (Eliminate.Core.UI.PointerHandler)ToLua.CheckObject<Eliminate.Core.UI.PointerHandler>(L, 1);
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
	static int AddClick(IntPtr L)
	{
		try
		{
			// Two arguments and no self: the target GameObject and the Lua function.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// CheckLuaFunction raises a Lua error when position 2 is not a function, so the static
			// call below never runs with a bad callback.
			LuaInterface.LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
			Eliminate.Core.UI.PointerHandler.AddClick(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearClick(IntPtr L)
	{
		try
		{
			// Only the GameObject; an extra argument makes CheckArgsCount raise an error.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			Eliminate.Core.UI.PointerHandler.ClearClick(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddLongClick(IntPtr L)
	{
		try
		{
			// Same two arguments as AddClick, a GameObject and a Lua function, checked the same
			// way.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			LuaInterface.LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
			Eliminate.Core.UI.PointerHandler.AddLongClick(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearLongClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			Eliminate.Core.UI.PointerHandler.ClearLongClick(arg0);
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
			// Unity's overloaded ==, so a destroyed handler equals nil; a non-UnityEngine.Object
			// argument makes the cast throw, and the catch reports it.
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
	static int get_onClick(IntPtr L)
	{
		// Kept outside the try so the catch can pass it with the nil-index message.
		object o = null;
		try
		{
			// No type check here; a nil self leaves obj null, and reading onClick then throws into
			// the catch.
			o = ToLua.ToObject(L, 1);
			Eliminate.Core.UI.PointerHandler obj = (Eliminate.Core.UI.PointerHandler)o;
			Eliminate.Core.UI.UnityClickTriggerDelegate ret = obj.onClick;
			// PushObject pushes the delegate as an object userdata.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onClick(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Eliminate.Core.UI.PointerHandler obj = (Eliminate.Core.UI.PointerHandler)o;
			// Position 2 is read with CheckObject as an object of the delegate type, not converted
			// with CheckDelegate as the drag wrapper's setters do.
			Eliminate.Core.UI.UnityClickTriggerDelegate arg0 = (Eliminate.Core.UI.UnityClickTriggerDelegate)ToLua.CheckObject<Eliminate.Core.UI.UnityClickTriggerDelegate>(L, 2);
			obj.onClick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDbClick(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Eliminate.Core.UI.PointerHandler obj = (Eliminate.Core.UI.PointerHandler)o;
			// onDbClick has the same delegate type as onClick and is pushed the same way.
			Eliminate.Core.UI.UnityClickTriggerDelegate ret = obj.onDbClick;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDbClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDbClick(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Eliminate.Core.UI.PointerHandler obj = (Eliminate.Core.UI.PointerHandler)o;
			Eliminate.Core.UI.UnityClickTriggerDelegate arg0 = (Eliminate.Core.UI.UnityClickTriggerDelegate)ToLua.CheckObject<Eliminate.Core.UI.UnityClickTriggerDelegate>(L, 2);
			obj.onDbClick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDbClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onLongClick(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Eliminate.Core.UI.PointerHandler obj = (Eliminate.Core.UI.PointerHandler)o;
			// onLongClick uses its own delegate type, UnityLongTriggerDelegate, not the click one.
			Eliminate.Core.UI.UnityLongTriggerDelegate ret = obj.onLongClick;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onLongClick(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Eliminate.Core.UI.PointerHandler obj = (Eliminate.Core.UI.PointerHandler)o;
			// Like the click setters, the value must pass CheckObject as a
			// UnityLongTriggerDelegate.
			Eliminate.Core.UI.UnityLongTriggerDelegate arg0 = (Eliminate.Core.UI.UnityLongTriggerDelegate)ToLua.CheckObject<Eliminate.Core.UI.UnityLongTriggerDelegate>(L, 2);
			obj.onLongClick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_durationThreshold(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Eliminate.Core.UI.PointerHandler obj = (Eliminate.Core.UI.PointerHandler)o;
			float ret = obj.durationThreshold;
			// The float widens to a Lua number without loss.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index durationThreshold on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_durationThreshold(IntPtr L)
	{
		object o = null;
		try
		{
			// Self is read without a type check; a nil self makes the assignment throw and the
			// catch reports the nil-index message.
			o = ToLua.ToObject(L, 1);
			Eliminate.Core.UI.PointerHandler obj = (Eliminate.Core.UI.PointerHandler)o;
			// luaL_checknumber raises a Lua error for a non-number; the double is then narrowed to
			// float, so 0.1 is stored as the nearest float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.durationThreshold = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index durationThreshold on a nil value");
		}
	}
}

/*
 * Binds UILongPressButton to Lua: the two pointer methods can be invoked directly, and four
 * handler fields can be read and replaced. Setters turn a Lua function into the matching delegate
 * type through CheckDelegate and assign it; getters push the stored delegate back. Each property
 * callback keeps its target outside the try so a nil target is reported as an "attempt to index
 * ... on a nil value" error, and every other failure also becomes a Lua error.
 */
using System;
using LuaInterface;

public class UILongPressButtonWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UILongPressButton), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("OnPointerDown", OnPointerDown);
		L.RegFunction("OnPointerUp", OnPointerUp);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("OnClickHanlder", get_OnClickHanlder, set_OnClickHanlder);
		L.RegVar("OnLongPressHanlder", get_OnLongPressHanlder, set_OnLongPressHanlder);
		L.RegVar("OnPressDownHanlder", get_OnPressDownHanlder, set_OnPressDownHanlder);
		L.RegVar("OnPressUpHanlder", get_OnPressUpHanlder, set_OnPressUpHanlder);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		try
		{
			// Calls the component's OnPointerDown directly with the given event data; both values
			// must pass the type checks or a Lua error is raised before the call.
			ToLua.CheckArgsCount(L, 2);
			UILongPressButton obj = (UILongPressButton)ToLua.CheckObject<UILongPressButton>(L, 1);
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
	static int OnPointerUp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UILongPressButton obj = (UILongPressButton)ToLua.CheckObject<UILongPressButton>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			// The release counterpart, with the same argument checks; calling one does not require
			// the other to have been called first from here.
			obj.OnPointerUp(arg0);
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
			// Compares through UnityEngine.Object's == operator, so equality follows Unity's
			// identity and destroyed-object rules rather than wrapper identity.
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
	static int get_OnClickHanlder(IntPtr L)
	{
		// Kept outside the try so the catch sees the target; a nil target makes obj null, the
		// field read throws, and the nil-index message is reported.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UILongPressButton obj = (UILongPressButton)o;
			// Pushes whatever delegate the field holds at the moment of the read; a later set from
			// Lua or C# does not change a value already read.
			UILongPressButton.OnClick ret = obj.OnClickHanlder;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnClickHanlder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnClickHanlder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UILongPressButton obj = (UILongPressButton)o;
			// CheckDelegate converts the Lua argument to an OnClick delegate; if it cannot, the
			// error is raised before the field changes.
			UILongPressButton.OnClick arg0 = (UILongPressButton.OnClick)ToLua.CheckDelegate<UILongPressButton.OnClick>(L, 2);
			// Plain assignment replaces any handler already held, including one attached from C#;
			// Lua cannot add a second handler through this property.
			obj.OnClickHanlder = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnClickHanlder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnLongPressHanlder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UILongPressButton obj = (UILongPressButton)o;
			UILongPressButton.OnLongPress ret = obj.OnLongPressHanlder;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLongPressHanlder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnLongPressHanlder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UILongPressButton obj = (UILongPressButton)o;
			UILongPressButton.OnLongPress arg0 = (UILongPressButton.OnLongPress)ToLua.CheckDelegate<UILongPressButton.OnLongPress>(L, 2);
			obj.OnLongPressHanlder = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLongPressHanlder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPressDownHanlder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UILongPressButton obj = (UILongPressButton)o;
			UILongPressButton.OnPressDown ret = obj.OnPressDownHanlder;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnPressDownHanlder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnPressDownHanlder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UILongPressButton obj = (UILongPressButton)o;
			UILongPressButton.OnPressDown arg0 = (UILongPressButton.OnPressDown)ToLua.CheckDelegate<UILongPressButton.OnPressDown>(L, 2);
			// Same replace-on-assign rule as the click handler, applied to the press-down
			// delegate.
			obj.OnPressDownHanlder = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnPressDownHanlder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPressUpHanlder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UILongPressButton obj = (UILongPressButton)o;
			UILongPressButton.OnPressUp ret = obj.OnPressUpHanlder;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnPressUpHanlder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnPressUpHanlder(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UILongPressButton obj = (UILongPressButton)o;
			UILongPressButton.OnPressUp arg0 = (UILongPressButton.OnPressUp)ToLua.CheckDelegate<UILongPressButton.OnPressUp>(L, 2);
			obj.OnPressUpHanlder = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnPressUpHanlder on a nil value");
		}
	}
}

/*
 * Binds ViewIrregularMask for Lua: the methods IsRaycastLocationValid and IsIrregular, the
 * properties hotArea and isIrregular, and the __eq and __tostring metamethods. Methods check the
 * exact argument count and the receiver's type before calling through, while property accessors
 * fetch the receiver with ToObject and cast it. Any exception goes to toluaL_exception, and the
 * accessors add a message about indexing a nil value.
 */
using System;
using LuaInterface;

public class ViewIrregularMaskWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ViewIrregularMask), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("IsRaycastLocationValid", IsRaycastLocationValid);
		L.RegFunction("IsIrregular", IsIrregular);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("hotArea", get_hotArea, set_hotArea);
		L.RegVar("isIrregular", get_isIrregular, set_isIrregular);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRaycastLocationValid(IntPtr L)
	{
		try
		{
			// Lua calls mask:IsRaycastLocationValid(pos, camera), so the receiver is argument 1
			// and exactly three arguments are needed; the result is pushed as one boolean.
			ToLua.CheckArgsCount(L, 3);
			ViewIrregularMask obj = (ViewIrregularMask)ToLua.CheckObject<ViewIrregularMask>(L, 1);
			UnityEngine.Vector2 arg0 = StackTraits<UnityEngine.Vector2>.Check(L, 2);
			UnityEngine.Camera arg1 = (UnityEngine.Camera)ToLua.CheckObject<UnityEngine.Camera>(L, 3);
			bool o = obj.IsRaycastLocationValid(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsIrregular(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ViewIrregularMask obj = (ViewIrregularMask)ToLua.CheckObject<ViewIrregularMask>(L, 1);
			// luaL_checkboolean makes a non-boolean second argument an error instead of reading it
			// as truthy.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsIrregular(arg0);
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
	static int get_hotArea(IntPtr L)
	{
		// o is declared outside the try so the catch can hand the receiver, possibly null, to
		// toluaL_exception with the nil-index message.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// A nil receiver leaves o null, so reading hotArea throws NullReferenceException and
			// lands in the catch.
			ViewIrregularMask obj = (ViewIrregularMask)o;
			UnityEngine.RectTransform ret = obj.hotArea;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hotArea on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hotArea(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			ViewIrregularMask obj = (ViewIrregularMask)o;
			// The new value is type-checked as a RectTransform before it is stored.
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)ToLua.CheckObject<UnityEngine.RectTransform>(L, 2);
			obj.hotArea = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hotArea on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isIrregular(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			ViewIrregularMask obj = (ViewIrregularMask)o;
			bool ret = obj.isIrregular;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isIrregular on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isIrregular(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			ViewIrregularMask obj = (ViewIrregularMask)o;
			// Needs a real boolean, as IsIrregular does; it assigns isIrregular and returns no
			// values.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isIrregular = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isIrregular on a nil value");
		}
	}
}

/*
 * Exposes UnityKit.UI.Image.CircleImage to Lua through tolua, registered with BaseImage as its
 * base type. The class is therefore declared as deriving from the class that
 * UnityKit_UI_Image_BaseImageWrap binds. Register binds the raycast test, equality, string
 * conversion and four read-write properties. Each callback reads the instance at stack index 1,
 * calls or assigns the CircleImage member, and returns the number of values it pushed. Any
 * exception is turned into a Lua error by toluaL_exception.
 */
using System;
using LuaInterface;

public class UnityKit_UI_Image_CircleImageWrap
{
	public UnityKit_UI_Image_CircleImageWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityKit.UI.Image.CircleImage), typeof(UnityKit.UI.Image.BaseImage), null);
		L.RegFunction("IsRaycastLocationValid", IsRaycastLocationValid);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// All four properties are registered with both a getter and a setter, so each is readable
		// and writable from Lua. The name segements is bound exactly as spelled.
		L.RegVar("fillPercent", get_fillPercent, set_fillPercent);
		L.RegVar("fill", get_fill, set_fill);
		L.RegVar("thickness", get_thickness, set_thickness);
		L.RegVar("segements", get_segements, set_segements);
		L.EndClass();
	}

	/// <summary>
	/// Requires exactly three arguments: the instance, a Vector2 position and a Camera. The
	/// instance is checked as a CircleImage, and the call goes to CircleImage's
	/// IsRaycastLocationValid. It pushes the boolean answer and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsRaycastLocationValid(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityKit.UI.Image.CircleImage circleImage = (UnityKit.UI.Image.CircleImage)ToLua.CheckObject<UnityKit.UI.Image.CircleImage>(L, 1);
			UnityEngine.Vector2 sp = ToLua.ToVector2(L, 2);
			UnityEngine.Camera eventCamera = (UnityEngine.Camera)ToLua.CheckObject(L, 3, typeof(UnityEngine.Camera));
			bool value = circleImage.IsRaycastLocationValid(sp, eventCamera);
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// This uses the same UnityEngine.Object equality as in BaseImageWrap, so Unity's overloaded ==
	/// decides the result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool value = x == y;
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fillPercent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// The getters read the instance with ToObject and no count check. A null or
			// wrong-typed instance throws inside the try, and the catch reports it with obj and
			// the property name.
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.CircleImage circleImage = (UnityKit.UI.Image.CircleImage)obj;
			float fillPercent = circleImage.fillPercent;
			LuaDLL.lua_pushnumber(L, (double)fillPercent);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fillPercent on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fill(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.CircleImage circleImage = (UnityKit.UI.Image.CircleImage)obj;
			bool fill = circleImage.fill;
			// The C# bool is pushed as a Lua boolean rather than a number.
			LuaDLL.lua_pushboolean(L, fill);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fill on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_thickness(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.CircleImage circleImage = (UnityKit.UI.Image.CircleImage)obj;
			float thickness = circleImage.thickness;
			LuaDLL.lua_pushnumber(L, (double)thickness);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index thickness on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_segements(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.CircleImage circleImage = (UnityKit.UI.Image.CircleImage)obj;
			int segements = circleImage.segements;
			// segements is an int, widened to long for lua_pushinteger.
			LuaDLL.lua_pushinteger(L, (long)segements);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index segements on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fillPercent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.CircleImage circleImage = (UnityKit.UI.Image.CircleImage)obj;
			// luaL_checknumber reads a double, which is narrowed to float. For example, 0.1
			// becomes the nearest float, about 0.1000000015. A non-number at index 2 fails here,
			// before the assignment, so the property keeps its old value.
			float fillPercent = (float)LuaDLL.luaL_checknumber(L, 2);
			circleImage.fillPercent = fillPercent;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fillPercent on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fill(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.CircleImage circleImage = (UnityKit.UI.Image.CircleImage)obj;
			// luaL_checkboolean requires index 2 to hold a boolean before fill is assigned.
			bool fill = LuaDLL.luaL_checkboolean(L, 2);
			circleImage.fill = fill;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fill on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_thickness(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.CircleImage circleImage = (UnityKit.UI.Image.CircleImage)obj;
			// This narrows the double to float, just as set_fillPercent does.
			float thickness = (float)LuaDLL.luaL_checknumber(L, 2);
			circleImage.thickness = thickness;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index thickness on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_segements(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.CircleImage circleImage = (UnityKit.UI.Image.CircleImage)obj;
			// The int cast truncates toward zero rather than rounding, so 12.9 becomes 12 and -2.7
			// becomes -2.
			int segements = (int)LuaDLL.luaL_checknumber(L, 2);
			circleImage.segements = segements;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index segements on a nil value");
		}
		return result;
	}
}

/*
 * Exposes UnityKit.UI.Image.BaseImage to Lua scripts through tolua. Register declares the class
 * and binds each Lua-visible name to one of the static callbacks below. Each callback reads its
 * arguments from the Lua stack at L, calls the matching BaseImage member, pushes any result and
 * returns how many values it pushed. The methods check the argument count and the instance type
 * before calling, while the property accessors take the instance at stack index 1 and cast it
 * directly. Every callback catches all exceptions and hands them to LuaDLL.toluaL_exception, so a
 * C# failure becomes a Lua error instead of escaping into native code. Register must run on the
 * LuaState before scripts use these names.
 */
using System;
using LuaInterface;

public class UnityKit_UI_Image_BaseImageWrap
{
	public UnityKit_UI_Image_BaseImageWrap()
	{
	}

	/// <summary>
	/// Registration runs BeginClass, then the Reg calls, then EndClass; the Reg calls sit between
	/// the two so they attach to the class that BeginClass opened. MaskableGraphic is named as the
	/// base type, so the Lua class is declared as deriving from it.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityKit.UI.Image.BaseImage), typeof(UnityEngine.UI.MaskableGraphic), null);
		L.RegFunction("OnAfterDeserialize", OnAfterDeserialize);
		L.RegFunction("OnBeforeSerialize", OnBeforeSerialize);
		L.RegFunction("CalculateLayoutInputHorizontal", CalculateLayoutInputHorizontal);
		L.RegFunction("CalculateLayoutInputVertical", CalculateLayoutInputVertical);
		L.RegFunction("IsRaycastLocationValid", IsRaycastLocationValid);
		// Lua's == between two wrapped images is routed to op_Equality, and tostring reuses
		// tolua's shared ToString helper.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Only the two sprite properties get a setter; every later RegVar passes null as the
		// setter, so Lua can only read those properties.
		L.RegVar("sprite", get_sprite, set_sprite);
		L.RegVar("overrideSprite", get_overrideSprite, set_overrideSprite);
		L.RegVar("mainTexture", get_mainTexture, null);
		L.RegVar("pixelsPerUnit", get_pixelsPerUnit, null);
		L.RegVar("minWidth", get_minWidth, null);
		L.RegVar("preferredWidth", get_preferredWidth, null);
		L.RegVar("flexibleWidth", get_flexibleWidth, null);
		L.RegVar("minHeight", get_minHeight, null);
		L.RegVar("preferredHeight", get_preferredHeight, null);
		L.RegVar("flexibleHeight", get_flexibleHeight, null);
		L.RegVar("layoutPriority", get_layoutPriority, null);
		L.EndClass();
	}

	/// <summary>
	/// Takes exactly one argument, the instance at index 1, and calls its after-deserialize
	/// callback. It returns 0 because nothing is pushed. MonoPInvokeCallback marks the method as a
	/// callback that native Lua code can call, which ahead-of-time compiled platforms require.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAfterDeserialize(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)ToLua.CheckObject<UnityKit.UI.Image.BaseImage>(L, 1);
			baseImage.OnAfterDeserialize();
			result = 0;
		}
		catch (Exception e)
		{
			// toluaL_exception converts the caught exception into a Lua error, and its return
			// value becomes this callback's result.
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// This has the same shape as OnAfterDeserialize but runs the before-serialize callback: one
	/// argument and zero results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBeforeSerialize(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)ToLua.CheckObject<UnityKit.UI.Image.BaseImage>(L, 1);
			baseImage.OnBeforeSerialize();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// Asks the image to compute its horizontal layout input. It takes only the instance and pushes
	/// nothing, so it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CalculateLayoutInputHorizontal(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)ToLua.CheckObject<UnityKit.UI.Image.BaseImage>(L, 1);
			baseImage.CalculateLayoutInputHorizontal();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// This is the vertical counterpart of CalculateLayoutInputHorizontal, with the same single
	/// argument and zero results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CalculateLayoutInputVertical(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)ToLua.CheckObject<UnityKit.UI.Image.BaseImage>(L, 1);
			baseImage.CalculateLayoutInputVertical();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	/// <summary>
	/// Takes three arguments in order: the instance, a screen position read as a Vector2 at index
	/// 2, and a Camera at index 3. It pushes the boolean answer and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsRaycastLocationValid(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)ToLua.CheckObject<UnityKit.UI.Image.BaseImage>(L, 1);
			UnityEngine.Vector2 sp = ToLua.ToVector2(L, 2);
			UnityEngine.Camera eventCamera = (UnityEngine.Camera)ToLua.CheckObject(L, 3, typeof(UnityEngine.Camera));
			bool value = baseImage.IsRaycastLocationValid(sp, eventCamera);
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
	/// Compares through UnityEngine.Object's == rather than reference identity, so Unity's
	/// overloaded equality applies, under which a destroyed object compares equal to null. There is
	/// no type check beyond the casts, so a non-Object argument throws InvalidCastException, which
	/// the catch turns into a Lua error.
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

	/// <summary>
	/// The property getters skip the argument-count check and read the instance with ToObject. obj
	/// is declared outside the try so the catch can pass it to toluaL_exception along with a
	/// property-specific message. A null obj survives the cast, and reading the property then
	/// throws NullReferenceException. An object of another type makes the cast throw
	/// InvalidCastException. Either error goes through the catch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sprite(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)obj;
			UnityEngine.Sprite sprite = baseImage.sprite;
			// Sprite is a sealed Unity class, so it is pushed with PushSealed. mainTexture below
			// uses the general Push because Texture has subclasses.
			ToLua.PushSealed<UnityEngine.Sprite>(L, sprite);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index sprite on a nil value");
		}
		return result;
	}

	/// <summary>
	/// This is the same as get_sprite, but it reads overrideSprite.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_overrideSprite(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)obj;
			UnityEngine.Sprite overrideSprite = baseImage.overrideSprite;
			ToLua.PushSealed<UnityEngine.Sprite>(L, overrideSprite);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index overrideSprite on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mainTexture(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)obj;
			UnityEngine.Texture mainTexture = baseImage.mainTexture;
			ToLua.Push(L, mainTexture);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mainTexture on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The float is widened to double for Lua's number type. Widening is exact, so for example 100f
	/// arrives in Lua as 100.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pixelsPerUnit(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)obj;
			float pixelsPerUnit = baseImage.pixelsPerUnit;
			LuaDLL.lua_pushnumber(L, (double)pixelsPerUnit);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index pixelsPerUnit on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The six layout getters from here through get_flexibleHeight share one pattern: each reads a
	/// single float, pushes it as a Lua number and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_minWidth(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)obj;
			float minWidth = baseImage.minWidth;
			LuaDLL.lua_pushnumber(L, (double)minWidth);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index minWidth on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_preferredWidth(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)obj;
			float preferredWidth = baseImage.preferredWidth;
			LuaDLL.lua_pushnumber(L, (double)preferredWidth);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index preferredWidth on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_flexibleWidth(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)obj;
			float flexibleWidth = baseImage.flexibleWidth;
			LuaDLL.lua_pushnumber(L, (double)flexibleWidth);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index flexibleWidth on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_minHeight(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)obj;
			float minHeight = baseImage.minHeight;
			LuaDLL.lua_pushnumber(L, (double)minHeight);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index minHeight on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_preferredHeight(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)obj;
			float preferredHeight = baseImage.preferredHeight;
			LuaDLL.lua_pushnumber(L, (double)preferredHeight);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index preferredHeight on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_flexibleHeight(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)obj;
			float flexibleHeight = baseImage.flexibleHeight;
			LuaDLL.lua_pushnumber(L, (double)flexibleHeight);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index flexibleHeight on a nil value");
		}
		return result;
	}

	/// <summary>
	/// layoutPriority is an int, widened to long and pushed with lua_pushinteger, so Lua receives
	/// an integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_layoutPriority(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)obj;
			int layoutPriority = baseImage.layoutPriority;
			LuaDLL.lua_pushinteger(L, (long)layoutPriority);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index layoutPriority on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The setters take the instance at index 1 and the new value at index 2, and return 0 because
	/// nothing is pushed. The value must pass CheckObject as a Sprite before the assignment runs,
	/// so a rejected value leaves the image unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sprite(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)obj;
			UnityEngine.Sprite sprite = (UnityEngine.Sprite)ToLua.CheckObject(L, 2, typeof(UnityEngine.Sprite));
			baseImage.sprite = sprite;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index sprite on a nil value");
		}
		return result;
	}

	/// <summary>
	/// This is the same as set_sprite, but it assigns overrideSprite.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_overrideSprite(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityKit.UI.Image.BaseImage baseImage = (UnityKit.UI.Image.BaseImage)obj;
			UnityEngine.Sprite overrideSprite = (UnityEngine.Sprite)ToLua.CheckObject(L, 2, typeof(UnityEngine.Sprite));
			baseImage.overrideSprite = overrideSprite;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index overrideSprite on a nil value");
		}
		return result;
	}
}

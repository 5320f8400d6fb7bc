/*
 * Exposes UnityEngine.SpriteMask to Lua. Register binds a constructor, an equality metamethod, a
 * tostring metamethod and seven get/set property pairs to the Lua class. Each callback reads its
 * arguments from the Lua stack, works on the SpriteMask and pushes any result back. Property
 * callbacks take the mask from stack slot 1, and setters take the new value from slot 2. Register
 * must run against a LuaState before Lua code can reach any of these callbacks.
 */
using System;
using LuaInterface;

public class UnityEngine_SpriteMaskWrap
{
	/// <summary>
	/// The calls between BeginClass and EndClass attach every name to the SpriteMask class, with
	/// Renderer given as its base type. RegVar pairs a getter and a setter under one Lua field
	/// name, so reading mask.alphaCutoff calls get_alphaCutoff and assigning to it calls
	/// set_alphaCutoff.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.SpriteMask), typeof(UnityEngine.Renderer), null);
		L.RegFunction("New", _CreateUnityEngine_SpriteMask);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("sprite", get_sprite, set_sprite);
		L.RegVar("alphaCutoff", get_alphaCutoff, set_alphaCutoff);
		L.RegVar("isCustomRangeActive", get_isCustomRangeActive, set_isCustomRangeActive);
		L.RegVar("frontSortingLayerID", get_frontSortingLayerID, set_frontSortingLayerID);
		L.RegVar("frontSortingOrder", get_frontSortingOrder, set_frontSortingOrder);
		L.RegVar("backSortingLayerID", get_backSortingLayerID, set_backSortingLayerID);
		L.RegVar("backSortingOrder", get_backSortingOrder, set_backSortingOrder);
		L.EndClass();
	}

	/// <summary>
	/// Takes only the no-argument form. lua_gettop gives the argument count, so New() creates a
	/// mask and returns one result, while New(x) reaches luaL_throw.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_SpriteMask(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.SpriteMask obj = new UnityEngine.SpriteMask();
				ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.SpriteMask.New");
			}
		}
		catch (Exception e)
		{
			// Exceptions are handed to toluaL_exception rather than being allowed to unwind into
			// the native Lua caller.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses UnityEngine.Object's overloaded == rather than plain reference comparison, so a
	/// destroyed object compares equal to null. Exactly two arguments are required. A cast throws
	/// if either argument is not a UnityEngine.Object.
	/// </summary>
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

	/// <summary>
	/// o is declared outside the try so the catch can pass the receiver, even when null, to
	/// toluaL_exception along with a message that names the property. A non-SpriteMask receiver
	/// fails the cast. A null receiver throws when the property is read. The return value 1 is the
	/// count of values pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sprite(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.SpriteMask obj = (UnityEngine.SpriteMask)o;
			UnityEngine.Sprite ret = obj.sprite;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sprite on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_alphaCutoff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.SpriteMask obj = (UnityEngine.SpriteMask)o;
			// The float widens to a Lua number without loss.
			float ret = obj.alphaCutoff;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index alphaCutoff on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isCustomRangeActive(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.SpriteMask obj = (UnityEngine.SpriteMask)o;
			bool ret = obj.isCustomRangeActive;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isCustomRangeActive on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_frontSortingLayerID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.SpriteMask obj = (UnityEngine.SpriteMask)o;
			// Layer IDs and sorting orders are ints and go out through lua_pushinteger.
			int ret = obj.frontSortingLayerID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index frontSortingLayerID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_frontSortingOrder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.SpriteMask obj = (UnityEngine.SpriteMask)o;
			int ret = obj.frontSortingOrder;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index frontSortingOrder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_backSortingLayerID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.SpriteMask obj = (UnityEngine.SpriteMask)o;
			int ret = obj.backSortingLayerID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index backSortingLayerID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_backSortingOrder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.SpriteMask obj = (UnityEngine.SpriteMask)o;
			int ret = obj.backSortingOrder;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index backSortingOrder on a nil value");
		}
	}

	/// <summary>
	/// Setters return 0 because they push nothing. The new value is checked before it is assigned,
	/// so an argument of the wrong type raises an error and leaves the mask unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sprite(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.SpriteMask obj = (UnityEngine.SpriteMask)o;
			// CheckObject verifies that slot 2 holds a Sprite before the cast.
			UnityEngine.Sprite arg0 = (UnityEngine.Sprite)ToLua.CheckObject(L, 2, typeof(UnityEngine.Sprite));
			obj.sprite = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sprite on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_alphaCutoff(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.SpriteMask obj = (UnityEngine.SpriteMask)o;
			// luaL_checknumber yields a double, and the cast narrows it to float precision.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.alphaCutoff = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index alphaCutoff on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isCustomRangeActive(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.SpriteMask obj = (UnityEngine.SpriteMask)o;
			// luaL_checkboolean requires an actual boolean in slot 2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isCustomRangeActive = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isCustomRangeActive on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_frontSortingLayerID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.SpriteMask obj = (UnityEngine.SpriteMask)o;
			// The cast truncates toward zero, so 2.9 sets ID 2 and -2.9 sets -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.frontSortingLayerID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index frontSortingLayerID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_frontSortingOrder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.SpriteMask obj = (UnityEngine.SpriteMask)o;
			// The same truncation applies here: 5.5 becomes order 5.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.frontSortingOrder = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index frontSortingOrder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_backSortingLayerID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.SpriteMask obj = (UnityEngine.SpriteMask)o;
			// The same number check and truncation apply as for frontSortingLayerID.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.backSortingLayerID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index backSortingLayerID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_backSortingOrder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.SpriteMask obj = (UnityEngine.SpriteMask)o;
			// Fractional orders are truncated, so -1.5 becomes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.backSortingOrder = arg0;
			return 0;
		}
		catch (Exception e)
		{
			// As in every setter, the receiver and a property-specific message go to
			// toluaL_exception, and its return value becomes this callback's result.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index backSortingOrder on a nil value");
		}
	}
}

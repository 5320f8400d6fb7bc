/*
 * Binds the TextScrollTool component to Lua as a MonoBehaviour subclass, with two setter methods,
 * Unity-aware equality, string conversion and read-write access to cellHeight and interval. Each
 * callback reads its arguments from the Lua stack, calls the component, pushes any result and
 * returns how many values it pushed. Every exception is caught and turned into a Lua error rather
 * than left to cross into native code.
 */
using System;
using LuaInterface;

public class TextScrollToolWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TextScrollTool), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetUpDownScrollTargetNum", SetUpDownScrollTargetNum);
		L.RegFunction("SetChangeNumValue", SetChangeNumValue);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("cellHeight", get_cellHeight, set_cellHeight);
		L.RegVar("interval", get_interval, set_interval);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUpDownScrollTargetNum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TextScrollTool obj = (TextScrollTool)ToLua.CheckObject<TextScrollTool>(L, 1);
			// Lua numbers arrive as double and the cast truncates toward zero, so 2.9 sets a
			// target of 2 and -1.5 sets -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetUpDownScrollTargetNum(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChangeNumValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TextScrollTool obj = (TextScrollTool)ToLua.CheckObject<TextScrollTool>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetChangeNumValue(arg0);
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
			// Uses UnityEngine.Object's == operator, so two wrappers match when they refer to the
			// same Unity object, with Unity's rules for destroyed objects applied.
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
	static int get_cellHeight(IntPtr L)
	{
		// Declared outside the try so the catch can hand the object to the error reporter; when
		// the Lua value is nil, obj is null, reading cellHeight throws, and the nil-index message
		// is raised.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			TextScrollTool obj = (TextScrollTool)o;
			int ret = obj.cellHeight;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellHeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellHeight(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			TextScrollTool obj = (TextScrollTool)o;
			// Same truncation as the target number: assigning 16.8 from Lua stores 16.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.cellHeight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellHeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_interval(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			TextScrollTool obj = (TextScrollTool)o;
			float ret = obj.interval;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index interval on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_interval(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			TextScrollTool obj = (TextScrollTool)o;
			// The double from Lua is narrowed to float, so digits beyond single precision are
			// dropped.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.interval = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index interval on a nil value");
		}
	}
}

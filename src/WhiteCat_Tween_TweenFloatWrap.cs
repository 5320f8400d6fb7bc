/*
 * Exposes TweenFloat to Lua through ToLua: Register declares the class with TweenFromTo<float> as
 * its Lua base and binds OnTween plus the __eq and __tostring metamethods. Each callback reads its
 * arguments from the Lua stack and returns how many results it pushed.
 */
using System;
using LuaInterface;

public class WhiteCat_Tween_TweenFloatWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(global::WhiteCat.Tween.TweenFloat), typeof(global::WhiteCat.Tween.TweenFromTo<float>));
		L.RegFunction("OnTween", OnTween);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnTween(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::WhiteCat.Tween.TweenFloat obj = (global::WhiteCat.Tween.TweenFloat)ToLua.CheckObject<global::WhiteCat.Tween.TweenFloat>(L, 1);
			// luaL_checknumber raises a Lua error for a non-number, and the double is narrowed to
			// float before OnTween receives it.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.OnTween(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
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
}

/*
 * Publishes EffectMode to Lua as five read-only values plus IntToEnum, and hooks the type check
 * and push delegates that ToLua uses when an EffectMode crosses the boundary.
 */
using System;
using LuaInterface;

public class Coffee_UIEffects_EffectModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Coffee.UIEffects.EffectMode));
		// Getters only, with a null setter, so Lua can read these values but never assign them.
		L.RegVar("None", get_None, null);
		L.RegVar("Grayscale", get_Grayscale, null);
		L.RegVar("Sepia", get_Sepia, null);
		L.RegVar("Nega", get_Nega, null);
		L.RegVar("Pixel", get_Pixel, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// Set after EndEnum; generic ToLua code that checks or pushes an EffectMode uses CheckType
		// and Push from then on.
		TypeTraits<Coffee.UIEffects.EffectMode>.Check = CheckType;
		StackTraits<Coffee.UIEffects.EffectMode>.Push = Push;
	}

	private static void Push(IntPtr L, Coffee.UIEffects.EffectMode arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(Coffee.UIEffects.EffectMode), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_None(IntPtr L)
	{
		ToLua.Push(L, Coffee.UIEffects.EffectMode.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Grayscale(IntPtr L)
	{
		ToLua.Push(L, Coffee.UIEffects.EffectMode.Grayscale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Sepia(IntPtr L)
	{
		ToLua.Push(L, Coffee.UIEffects.EffectMode.Sepia);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Nega(IntPtr L)
	{
		ToLua.Push(L, Coffee.UIEffects.EffectMode.Nega);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Pixel(IntPtr L)
	{
		ToLua.Push(L, Coffee.UIEffects.EffectMode.Pixel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// A non-number argument reads as 0 and a fraction is truncated toward zero, so 3.7 gives 3
		// and -1.5 gives -1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does no range check: 42 yields an EffectMode equal to 42 even though none of
		// the five registered names has that value.
		Coffee.UIEffects.EffectMode o = (Coffee.UIEffects.EffectMode)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}

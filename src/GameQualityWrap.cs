/*
 * Exposes the GameQuality enum to Lua as three read-only values plus an IntToEnum converter. It
 * also installs type-check and push hooks so other wrappers can pass and check GameQuality values.
 */
using System;
using LuaInterface;

public class GameQualityWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(GameQuality));
		L.RegVar("Low", get_Low, null);
		L.RegVar("Middle", get_Middle, null);
		L.RegVar("High", get_High, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks route the generic TypeTraits and StackTraits calls for GameQuality to
		// CheckType and Push below.
		TypeTraits<GameQuality>.Check = CheckType;
		StackTraits<GameQuality>.Push = Push;
	}

	private static void Push(IntPtr L, GameQuality arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(GameQuality), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Low(IntPtr L)
	{
		ToLua.Push(L, GameQuality.Low);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Middle(IntPtr L)
	{
		ToLua.Push(L, GameQuality.Middle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_High(IntPtr L)
	{
		ToLua.Push(L, GameQuality.High);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The cast truncates the Lua number, so 1.9 becomes 1. The resulting int is kept as a
		// GameQuality even if it matches none of the three registered names.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		GameQuality gameQuality = (GameQuality)num;
		ToLua.Push(L, gameQuality);
		return 1;
	}
}

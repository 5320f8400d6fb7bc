/*
 * Exposes ShieldFont to Lua as a plain object class: New builds an instance, Init and CheckWords
 * forward to the instance methods, and Instance returns the shared static instance. Instance is
 * read-only on the Lua side because its setter is registered as null.
 */
using System;
using LuaInterface;

public class ShieldFontWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ShieldFont), typeof(object), null);
		L.RegFunction("Init", Init);
		L.RegFunction("CheckWords", CheckWords);
		L.RegFunction("New", _CreateShieldFont);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	/// <summary>
	/// New accepts only an empty argument list; any other argument count raises a Lua error instead
	/// of constructing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateShieldFont(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				ShieldFont obj = new ShieldFont();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ShieldFont.New");
			}
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ShieldFont shieldFont = (ShieldFont)ToLua.CheckObject<ShieldFont>(L, 1);
			shieldFont.Init();
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	/// <summary>
	/// Checks the instance in slot 1 and a string in slot 2, then pushes the returned string as its
	/// single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckWords(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ShieldFont shieldFont = (ShieldFont)ToLua.CheckObject<ShieldFont>(L, 1);
			string text = ToLua.CheckString(L, 2);
			string maskedText = shieldFont.CheckWords(text);
			LuaDLL.lua_pushstring(L, maskedText);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, ShieldFont.Instance);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}
}

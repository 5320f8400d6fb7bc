/*
 * Publishes the Channel enum to Lua as four read-only values plus IntToEnum, and installs the
 * check and push delegates that ToLua uses for Channel values.
 */
using System;
using LuaInterface;

public class ChannelWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Channel));
		// Each value has a getter and a null setter, so Lua cannot assign to it.
		L.RegVar("Torvatec", get_Torvatec, null);
		L.RegVar("Google", get_Google, null);
		L.RegVar("WeChatGzh", get_WeChatGzh, null);
		L.RegVar("Company", get_Company, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// After Register has run, ToLua's generic checks and pushes of a Channel go through
		// CheckType and Push.
		TypeTraits<Channel>.Check = CheckType;
		StackTraits<Channel>.Push = Push;
	}

	static void Push(IntPtr L, Channel arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(Channel), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Torvatec(IntPtr L)
	{
		ToLua.Push(L, Channel.Torvatec);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Google(IntPtr L)
	{
		ToLua.Push(L, Channel.Google);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WeChatGzh(IntPtr L)
	{
		ToLua.Push(L, Channel.WeChatGzh);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Company(IntPtr L)
	{
		ToLua.Push(L, Channel.Company);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number argument, and the int cast truncates, so 2.9
		// becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The enum cast accepts any int, whether or not a named member has that value.
		Channel o = (Channel)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}

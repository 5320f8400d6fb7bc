/*
 * Exposes GMDefine to Lua as a plain class based on object, with a zero-argument constructor, a
 * static GetChannelNum call, and read-write access to its static channel and platform fields as
 * enum values.
 */
using System;
using LuaInterface;

public class GMDefineWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GMDefine), typeof(object), null);
		L.RegFunction("GetChannelNum", GetChannelNum);
		L.RegFunction("New", _CreateGMDefine);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("channel", get_channel, set_channel);
		L.RegVar("platform", get_platform, set_platform);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannelNum(IntPtr L)
	{
		try
		{
			// Takes no arguments; the result is pushed as a Lua integer.
			ToLua.CheckArgsCount(L, 0);
			int o = GMDefine.GetChannelNum();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGMDefine(IntPtr L)
	{
		try
		{
			// lua_gettop counts the arguments; only New() with none builds an object, and anything
			// else raises an error naming GMDefine.New.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				GMDefine o = new GMDefine();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GMDefine.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_channel(IntPtr L)
	{
		try
		{
			// The static field is read without looking at the stack; the cast to Enum selects
			// ToLua's enum push.
			ToLua.Push(L, (Enum)GMDefine.channel);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_channel(IntPtr L)
	{
		try
		{
			// The value comes from position 2, and position 1 is not read; CheckObject raises a
			// Lua error when it is not a Channel.
			Channel arg0 = (Channel)ToLua.CheckObject(L, 2, typeof(Channel));
			GMDefine.channel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_platform(IntPtr L)
	{
		try
		{
			ToLua.Push(L, (Enum)GMDefine.platform);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_platform(IntPtr L)
	{
		try
		{
			// Same as set_channel, for a Platform value.
			Platform arg0 = (Platform)ToLua.CheckObject(L, 2, typeof(Platform));
			GMDefine.platform = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

/*
 * Bridges the static GameSettingUtils API to Lua. Each registered function checks the Lua argument
 * count, converts the arguments, calls the matching static method and pushes its result. Lua
 * numbers arrive as doubles and are cast to int or float here, and C# results go back as Lua
 * integers, numbers or strings. Any exception in a call becomes a Lua error instead of escaping
 * into the Lua runtime. New creates an instance and accepts no arguments.
 */
using System;
using LuaInterface;

public class GameSettingUtilsWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction call below must run between BeginClass and EndClass, which open and
		// close the GameSettingUtils table. The base is plain object, so no Unity members are
		// inherited.
		L.BeginClass(typeof(GameSettingUtils), typeof(object), null);
		L.RegFunction("SetSound", SetSound);
		L.RegFunction("GetSound", GetSound);
		L.RegFunction("SetMusic", SetMusic);
		L.RegFunction("GetMusic", GetMusic);
		L.RegFunction("SaveSettingValue", SaveSettingValue);
		L.RegFunction("InitResolution", InitResolution);
		L.RegFunction("SetGameQuality", SetGameQuality);
		L.RegFunction("GetGameQuality", GetGameQuality);
		L.RegFunction("SaveRoomId", SaveRoomId);
		L.RegFunction("GetRoomId", GetRoomId);
		L.RegFunction("SaveMissionId", SaveMissionId);
		L.RegFunction("GetMissionId", GetMissionId);
		L.RegFunction("SaveBattlePoints", SaveBattlePoints);
		L.RegFunction("GetBattlePoints", GetBattlePoints);
		L.RegFunction("GetIsOpenVibrate", GetIsOpenVibrate);
		L.RegFunction("GetIsOpenSound", GetIsOpenSound);
		L.RegFunction("GetBgmSoundValue", GetBgmSoundValue);
		L.RegFunction("GetEffectSoundValue", GetEffectSoundValue);
		L.RegFunction("GetGVoiceSoundValue", GetGVoiceSoundValue);
		L.RegFunction("SetGMEVoice", SetGMEVoice);
		L.RegFunction("GetGMEMicEnable", GetGMEMicEnable);
		L.RegFunction("GetGMESpeaderEnable", GetGMESpeaderEnable);
		L.RegFunction("SaveLastAccount", SaveLastAccount);
		L.RegFunction("GetLastLoginType", GetLastLoginType);
		L.RegFunction("GetLastLoginAccount", GetLastLoginAccount);
		L.RegFunction("GetLastLoginPassword", GetLastLoginPassword);
		L.RegFunction("New", _CreateGameSettingUtils);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSound(IntPtr L)
	{
		try
		{
			// CheckArgsCount demands exactly one argument; none or two raise a Lua error before
			// the setter runs.
			ToLua.CheckArgsCount(L, 1);
			// The cast truncates toward zero: a Lua 2.9 arrives as 2 and -0.5 as 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			GameSettingUtils.SetSound(arg0);
			return 0;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the C# exception into a Lua error; the same pattern ends
			// every function in this file.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = GameSettingUtils.GetSound();
			LuaDLL.lua_pushinteger(L, o);
			// The return value tells Lua how many results were pushed: 1 for getters, 0 for
			// setters.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMusic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// This uses the same truncation as SetSound, so a fractional value loses its fraction
			// before SetMusic sees it.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			GameSettingUtils.SetMusic(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMusic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = GameSettingUtils.GetMusic();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveSettingValue(IntPtr L)
	{
		try
		{
			// Takes five arguments in order: two booleans, then three numbers. The numbers narrow
			// from double to float, so very precise values are rounded.
			ToLua.CheckArgsCount(L, 5);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
			GameSettingUtils.SaveSettingValue(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitResolution(IntPtr L)
	{
		try
		{
			// Takes no arguments; passing any, even an explicit nil, raises a Lua error.
			ToLua.CheckArgsCount(L, 0);
			GameSettingUtils.InitResolution();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGameQuality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// GameQuality uses 0 Low, 1 Middle and 2 High. This wrapper checks no range, so 5 or
			// -1 reaches SetGameQuality unchanged.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			GameSettingUtils.SetGameQuality(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameQuality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Returns the plain int, not the enum, so Lua compares it with 0, 1 or 2.
			int o = GameSettingUtils.GetGameQuality();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveRoomId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			GameSettingUtils.SaveRoomId(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRoomId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = GameSettingUtils.GetRoomId();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveMissionId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			GameSettingUtils.SaveMissionId(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMissionId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = GameSettingUtils.GetMissionId();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveBattlePoints(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Battle points are passed and returned as a string, not a number.
			string arg0 = ToLua.CheckString(L, 1);
			GameSettingUtils.SaveBattlePoints(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBattlePoints(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = GameSettingUtils.GetBattlePoints();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsOpenVibrate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The flag comes back as an int, and in Lua 0 is truthy, so scripts must compare it
			// with a number rather than use it directly as a condition.
			int o = GameSettingUtils.GetIsOpenVibrate();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsOpenSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// This is the same kind of int flag as GetIsOpenVibrate, with the same care needed in
			// Lua.
			int o = GameSettingUtils.GetIsOpenSound();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBgmSoundValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			float o = GameSettingUtils.GetBgmSoundValue();
			// The float widens to a Lua double, so a stored 0.1 reads back as about 0.100000001.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEffectSoundValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			float o = GameSettingUtils.GetEffectSoundValue();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGVoiceSoundValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			float o = GameSettingUtils.GetGVoiceSoundValue();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGMEVoice(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Takes two integers in order; each is truncated like the other setters' arguments.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			GameSettingUtils.SetGMEVoice(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGMEMicEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Returns an int flag; 0 is still truthy in Lua.
			int o = GameSettingUtils.GetGMEMicEnable();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGMESpeaderEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = GameSettingUtils.GetGMESpeaderEnable();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveLastAccount(IntPtr L)
	{
		try
		{
			// Picks one of four SaveLastAccount overloads by argument count: none, an int, an int
			// and a string, or an int and two strings.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				GameSettingUtils.SaveLastAccount();
				return 0;
			}
			else if (count == 1)
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				GameSettingUtils.SaveLastAccount(arg0);
				return 0;
			}
			else if (count == 2)
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				// Every branch with arguments needs a number in slot 1; slots 2 and 3 must pass
				// the string check.
				string arg1 = ToLua.CheckString(L, 2);
				GameSettingUtils.SaveLastAccount(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				GameSettingUtils.SaveLastAccount(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Four or more arguments end here with a Lua error naming the method; luaL_throw's
				// result is returned as the function's result.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameSettingUtils.SaveLastAccount");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLastLoginType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = GameSettingUtils.GetLastLoginType();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLastLoginAccount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = GameSettingUtils.GetLastLoginAccount();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLastLoginPassword(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = GameSettingUtils.GetLastLoginPassword();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameSettingUtils(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				// Only the zero-argument form is accepted; the new instance is pushed as an object
				// that Lua can hold.
				GameSettingUtils o = new GameSettingUtils();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any argument, including an explicit nil, makes New fail with this message.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameSettingUtils.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

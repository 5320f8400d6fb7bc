using System;
using LuaInterface;

/// <summary>
/// Static glue that lets Lua scripts call LoginModel. Every entry point takes the raw Lua state,
/// reads its arguments from the stack, calls LoginModel and returns how many values it pushed back.
/// </summary>
public class LoginModelWrap
{
	/// <summary>
	/// Everything is registered under the global table "LoginModel". The Lua names must match these
	/// strings exactly, so renaming one here breaks every script that uses the old name.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Functions and variables registered between BeginStaticLibs and EndStaticLibs go into the
		// same table. Anything registered after EndStaticLibs would not be part of it.
		L.BeginStaticLibs("LoginModel");
		L.RegFunction("SetPID", SetPID);
		L.RegFunction("SetSeedId", SetSeedId);
		L.RegFunction("SetSignType", SetSignType);
		L.RegFunction("SetSeed", SetSeed);
		L.RegFunction("SetGuid", SetGuid);
		L.RegFunction("SetToken", SetToken);
		L.RegFunction("SetPName", SetPName);
		L.RegFunction("SetPuid", SetPuid);
		L.RegFunction("SplicingURL", SplicingURL);
		L.RegFunction("SplicingContent", SplicingContent);
		L.RegFunction("SDKContent", SDKContent);
		L.RegFunction("GetPostContent", GetPostContent);
		L.RegFunction("GetPostContentString", GetPostContentString);
		L.RegFunction("GetClientInfo", GetClientInfo);
		L.RegFunction("GetAnonymousAcount", GetAnonymousAcount);
		L.RegFunction("GetPIDWithAccount", GetPIDWithAccount);
		L.RegFunction("JoinCommonValue", JoinCommonValue);
		L.RegFunction("GetAnonymousPassword", GetAnonymousPassword);
		L.RegFunction("SetAnonymouseACount", SetAnonymouseACount);
		// Each RegVar pairs a getter with a setter, so scripts can read and assign these fields as
		// plain table members, as in LoginModel.token = "x".
		L.RegVar("seed_id", get_seed_id, set_seed_id);
		L.RegVar("sign_type", get_sign_type, set_sign_type);
		L.RegVar("seed", get_seed, set_seed);
		L.RegVar("guid", get_guid, set_guid);
		L.RegVar("token", get_token, set_token);
		L.RegVar("gssid", get_gssid, set_gssid);
		L.RegVar("pname", get_pname, set_pname);
		L.RegVar("puid", get_puid, set_puid);
		L.RegVar("pid", get_pid, set_pid);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets a static method be handed to native Lua as a callback under Mono AOT.
	/// Without it, a call from Lua can fail on platforms that compile ahead of time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPID(IntPtr L)
	{
		// Exceptions must not unwind through the native Lua frames. Each one is caught and turned
		// into a Lua error by toluaL_exception.
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// A Lua number is a double and the cast truncates toward zero, so 3.9 arrives as 3.
			// Values outside the int range do not convert reliably.
			int iD = (int)LuaDLL.luaL_checknumber(L, 1);
			LoginModel.SetPID(iD);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSeedId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string iD = ToLua.CheckString(L, 1);
			LoginModel.SetSeedId(iD);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSignType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string iD = ToLua.CheckString(L, 1);
			LoginModel.SetSignType(iD);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string iD = ToLua.CheckString(L, 1);
			LoginModel.SetSeed(iD);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGuid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int iD = (int)LuaDLL.luaL_checknumber(L, 1);
			LoginModel.SetGuid(iD);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetToken(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string iD = ToLua.CheckString(L, 1);
			LoginModel.SetToken(iD);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string iD = ToLua.CheckString(L, 1);
			LoginModel.SetPName(iD);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPuid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int iD = (int)LuaDLL.luaL_checknumber(L, 1);
			LoginModel.SetPuid(iD);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SplicingURL(IntPtr L)
	{
		try
		{
			// Lua calls this with exactly two arguments: a string and a number that is truncated
			// to int.
			ToLua.CheckArgsCount(L, 2);
			string iD = ToLua.CheckString(L, 1);
			int metod = (int)LuaDLL.luaL_checknumber(L, 2);
			string aCId = LoginModel.SplicingURL(iD, metod);
			LuaDLL.lua_pushstring(L, aCId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SplicingContent(IntPtr L)
	{
		try
		{
			// The overload is chosen by the exact argument count, from 4 to 7. Each extra argument
			// fills the next optional parameter in order, and any parameter not supplied is passed
			// as null.
			int num = LuaDLL.lua_gettop(L);
			if (num == 4)
			{
				int iD = (int)LuaDLL.luaL_checknumber(L, 1);
				string infoStr = ToLua.CheckString(L, 2);
				// The third and fourth arguments are still type-checked and forwarded, so a Lua
				// caller must supply numbers in those positions.
				int levelunused = (int)LuaDLL.luaL_checknumber(L, 3);
				int svridunused = (int)LuaDLL.luaL_checknumber(L, 4);
				// The dictionary goes back to Lua as a userdata object, not a Lua table. A script
				// can pass it back into GetPostContent or GetPostContentString.
				System.Collections.Generic.Dictionary<string, string> aCId = LoginModel.SplicingContent(iD, infoStr, levelunused, svridunused, null, null, null);
				ToLua.PushSealed(L, aCId);
				return 1;
			}
			if (num == 5)
			{
				int iD2 = (int)LuaDLL.luaL_checknumber(L, 1);
				string infoStr2 = ToLua.CheckString(L, 2);
				int levelunused2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int svridunused2 = (int)LuaDLL.luaL_checknumber(L, 4);
				string otherInfo = ToLua.CheckString(L, 5);
				System.Collections.Generic.Dictionary<string, string> aCId2 = LoginModel.SplicingContent(iD2, infoStr2, levelunused2, svridunused2, otherInfo, null, null);
				ToLua.PushSealed(L, aCId2);
				return 1;
			}
			if (num == 6)
			{
				int iD3 = (int)LuaDLL.luaL_checknumber(L, 1);
				string infoStr3 = ToLua.CheckString(L, 2);
				int levelunused3 = (int)LuaDLL.luaL_checknumber(L, 3);
				int svridunused3 = (int)LuaDLL.luaL_checknumber(L, 4);
				string otherInfo2 = ToLua.CheckString(L, 5);
				string otherSrvInfo = ToLua.CheckString(L, 6);
				System.Collections.Generic.Dictionary<string, string> aCId3 = LoginModel.SplicingContent(iD3, infoStr3, levelunused3, svridunused3, otherInfo2, otherSrvInfo, null);
				ToLua.PushSealed(L, aCId3);
				return 1;
			}
			if (num == 7)
			{
				int iD4 = (int)LuaDLL.luaL_checknumber(L, 1);
				string infoStr4 = ToLua.CheckString(L, 2);
				int levelunused4 = (int)LuaDLL.luaL_checknumber(L, 3);
				int svridunused4 = (int)LuaDLL.luaL_checknumber(L, 4);
				string otherInfo3 = ToLua.CheckString(L, 5);
				string otherSrvInfo2 = ToLua.CheckString(L, 6);
				string guildName = ToLua.CheckString(L, 7);
				System.Collections.Generic.Dictionary<string, string> aCId4 = LoginModel.SplicingContent(iD4, infoStr4, levelunused4, svridunused4, otherInfo3, otherSrvInfo2, guildName);
				ToLua.PushSealed(L, aCId4);
				return 1;
			}
			// Any argument count other than 4 to 7, including zero, raises a Lua error with this
			// message. It does not return nil.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: LoginModel.SplicingContent");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SDKContent(IntPtr L)
	{
		try
		{
			// Accepts 6 to 9 arguments. When the trailing ones are left out, their defaults are 0
			// for vipLevel, 0 for channelid and an empty string for uniqueId. Unlike
			// SplicingContent, these defaults are never null.
			int num = LuaDLL.lua_gettop(L);
			if (num == 6)
			{
				string puid = ToLua.CheckString(L, 1);
				// time and sign are read with tolua_checkint64, which keeps the full 64-bit range.
				// Passing them through a double would lose precision above 2^53.
				long time = LuaDLL.tolua_checkint64(L, 2);
				long sign = LuaDLL.tolua_checkint64(L, 3);
				int serverid = (int)LuaDLL.luaL_checknumber(L, 4);
				int level = (int)LuaDLL.luaL_checknumber(L, 5);
				string guid = ToLua.CheckString(L, 6);
				System.Collections.Generic.Dictionary<string, string> aCId = LoginModel.SDKContent(puid, time, sign, serverid, level, guid, 0, 0, string.Empty);
				ToLua.PushSealed(L, aCId);
				return 1;
			}
			if (num == 7)
			{
				string puid2 = ToLua.CheckString(L, 1);
				long time2 = LuaDLL.tolua_checkint64(L, 2);
				long sign2 = LuaDLL.tolua_checkint64(L, 3);
				int serverid2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int level2 = (int)LuaDLL.luaL_checknumber(L, 5);
				string guid2 = ToLua.CheckString(L, 6);
				int vipLevel = (int)LuaDLL.luaL_checknumber(L, 7);
				System.Collections.Generic.Dictionary<string, string> aCId2 = LoginModel.SDKContent(puid2, time2, sign2, serverid2, level2, guid2, vipLevel, 0, string.Empty);
				ToLua.PushSealed(L, aCId2);
				return 1;
			}
			if (num == 8)
			{
				string puid3 = ToLua.CheckString(L, 1);
				long time3 = LuaDLL.tolua_checkint64(L, 2);
				long sign3 = LuaDLL.tolua_checkint64(L, 3);
				int serverid3 = (int)LuaDLL.luaL_checknumber(L, 4);
				int level3 = (int)LuaDLL.luaL_checknumber(L, 5);
				string guid3 = ToLua.CheckString(L, 6);
				int vipLevel2 = (int)LuaDLL.luaL_checknumber(L, 7);
				int channelid = (int)LuaDLL.luaL_checknumber(L, 8);
				System.Collections.Generic.Dictionary<string, string> aCId3 = LoginModel.SDKContent(puid3, time3, sign3, serverid3, level3, guid3, vipLevel2, channelid, string.Empty);
				ToLua.PushSealed(L, aCId3);
				return 1;
			}
			if (num == 9)
			{
				string puid4 = ToLua.CheckString(L, 1);
				long time4 = LuaDLL.tolua_checkint64(L, 2);
				long sign4 = LuaDLL.tolua_checkint64(L, 3);
				int serverid4 = (int)LuaDLL.luaL_checknumber(L, 4);
				int level4 = (int)LuaDLL.luaL_checknumber(L, 5);
				string guid4 = ToLua.CheckString(L, 6);
				int vipLevel3 = (int)LuaDLL.luaL_checknumber(L, 7);
				int channelid2 = (int)LuaDLL.luaL_checknumber(L, 8);
				string uniqueId = ToLua.CheckString(L, 9);
				System.Collections.Generic.Dictionary<string, string> aCId4 = LoginModel.SDKContent(puid4, time4, sign4, serverid4, level4, guid4, vipLevel3, channelid2, uniqueId);
				ToLua.PushSealed(L, aCId4);
				return 1;
			}
			// Any argument count outside 6 to 9 raises a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: LoginModel.SDKContent");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPostContent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The argument must be a Dictionary<string,string> userdata, such as one returned by
			// SplicingContent or SDKContent. A plain Lua table fails this check.
			System.Collections.Generic.Dictionary<string, string> dictionary = (System.Collections.Generic.Dictionary<string, string>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<string, string>));
			UnityEngine.WWWForm o = LoginModel.GetPostContent(dictionary);
			// PushObject is used because WWWForm is a reference type that the Lua side keeps as an
			// object handle.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPostContentString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.Dictionary<string, string> dictionary = (System.Collections.Generic.Dictionary<string, string>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<string, string>));
			string s = LoginModel.GetPostContentString(dictionary);
			LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClientInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string s = LoginModel.GetClientInfo();
			LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAnonymousAcount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string s = LoginModel.GetAnonymousAcount();
			LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPIDWithAccount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string proid = ToLua.CheckString(L, 1);
			int pIDWithAccount = LoginModel.GetPIDWithAccount(proid);
			// The result is pushed as an integer, so Lua sees a whole number rather than a float.
			LuaDLL.lua_pushinteger(L, pIDWithAccount);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int JoinCommonValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string data = ToLua.CheckString(L, 1);
			string s = LoginModel.JoinCommonValue(data);
			LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAnonymousPassword(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string s = LoginModel.GetAnonymousPassword();
			LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAnonymouseACount(IntPtr L)
	{
		try
		{
			// The account comes first and the password second. Both must be strings.
			ToLua.CheckArgsCount(L, 2);
			string acount = ToLua.CheckString(L, 1);
			string password = ToLua.CheckString(L, 2);
			LoginModel.SetAnonymouseACount(acount, password);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getters take no arguments because tolua calls them with the table on the stack. If a field
	/// is null, lua_pushstring pushes nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_seed_id(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LoginModel.seed_id);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sign_type(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LoginModel.sign_type);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_seed(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LoginModel.seed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_guid(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, LoginModel.guid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_token(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LoginModel.token);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_gssid(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LoginModel.gssid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pname(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LoginModel.pname);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_puid(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, LoginModel.puid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pid(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, LoginModel.pid);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_seed_id(IntPtr L)
	{
		try
		{
			// Setters read index 2 because index 1 holds the table being assigned into and index 2
			// holds the new value.
			string seed_id = ToLua.CheckString(L, 2);
			LoginModel.seed_id = seed_id;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sign_type(IntPtr L)
	{
		try
		{
			string sign_type = ToLua.CheckString(L, 2);
			LoginModel.sign_type = sign_type;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_seed(IntPtr L)
	{
		try
		{
			// This writes LoginModel.seed, not seed_id, despite the local variable's name.
			string seed_id = ToLua.CheckString(L, 2);
			LoginModel.seed = seed_id;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_guid(IntPtr L)
	{
		try
		{
			// Integer fields are truncated from Lua numbers in the same way as the SetPID
			// argument.
			int guid_id = (int)LuaDLL.luaL_checknumber(L, 2);
			LoginModel.guid = guid_id;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_token(IntPtr L)
	{
		try
		{
			string token_id = ToLua.CheckString(L, 2);
			LoginModel.token = token_id;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_gssid(IntPtr L)
	{
		try
		{
			string gssid = ToLua.CheckString(L, 2);
			LoginModel.gssid = gssid;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pname(IntPtr L)
	{
		try
		{
			string pname_id = ToLua.CheckString(L, 2);
			LoginModel.pname = pname_id;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_puid(IntPtr L)
	{
		try
		{
			int puid = (int)LuaDLL.luaL_checknumber(L, 2);
			LoginModel.puid = puid;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pid(IntPtr L)
	{
		try
		{
			// This writes LoginModel.pid, even though the local variable is named guid_id.
			int guid_id = (int)LuaDLL.luaL_checknumber(L, 2);
			LoginModel.pid = guid_id;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

/*
 * Exposes the static LoginModel API to Lua as a static library named "LoginModel", using tolua.
 * Register installs every callback. Each callback then reads its arguments off the Lua stack by
 * index, type-checks them, calls the matching LoginModel member, pushes any result and returns how
 * many values it pushed. Every exception is caught and turned into a Lua error, so failures
 * surface to the Lua caller rather than unwinding through the native call. The wrapper holds no
 * state of its own: property accessors read and write LoginModel's static fields directly.
 * SplicingContent and SDKContent choose which optional parameters to fill from the number of
 * arguments passed.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static callbacks and no fields. Every value Lua sees or sets lives in LoginModel
/// itself.
/// </summary>
public class LoginModelWrap
{
	/// <summary>
	/// Must run against a LuaState before any Lua code touches LoginModel. BeginStaticLibs opens
	/// the library table and EndStaticLibs closes it, so every RegFunction and RegVar call has to
	/// sit between the two.
	/// </summary>
	public static void Register(LuaState L)
	{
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
		// Each RegVar pairs a getter and a setter. A Lua read such as LoginModel.seed_id calls the
		// getter each time, so it returns the field's current value. An assignment goes through
		// the setter.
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
	/// The attribute marks the method as callable from native Lua code. The returned int is the
	/// count of values left on the stack as results: 0 for the Set functions here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPID(IntPtr L)
	{
		try
		{
			// Raises a Lua error unless exactly one argument was passed. Missing and extra
			// arguments are both rejected before anything is read.
			ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber yields a double and the cast truncates toward zero. For example, a
			// Lua value of 7.9 reaches LoginModel.SetPID as 7.
			int pid = (int)LuaDLL.luaL_checknumber(L, 1);
			LoginModel.SetPID(pid);
			return 0;
		}
		catch (Exception e)
		{
			// Converts any C# exception from the checks or from LoginModel into a Lua error. The
			// return value is passed back as the callback's result.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSeedId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string seed_id = ToLua.CheckString(L, 1);
			LoginModel.SetSeedId(seed_id);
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
			string signType = ToLua.CheckString(L, 1);
			LoginModel.SetSignType(signType);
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
			string seed = ToLua.CheckString(L, 1);
			LoginModel.SetSeed(seed);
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
			// Read as a double and narrowed to int. This differs from SDKContent, which reads its
			// guid argument with tolua_checkint64.
			int guid = (int)LuaDLL.luaL_checknumber(L, 1);
			LoginModel.SetGuid(guid);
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
			string token = ToLua.CheckString(L, 1);
			LoginModel.SetToken(token);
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
			string pname = ToLua.CheckString(L, 1);
			LoginModel.SetPName(pname);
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
			// Same double-to-int truncation as SetPID: 12.5 becomes 12.
			int uid = (int)LuaDLL.luaL_checknumber(L, 1);
			LoginModel.SetPuid(uid);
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
			// Takes exactly two arguments, a base URI string and a numeric type. It pushes the
			// single string LoginModel builds from them.
			ToLua.CheckArgsCount(L, 2);
			string baseUri = ToLua.CheckString(L, 1);
			int getType = (int)LuaDLL.luaL_checknumber(L, 2);
			string url = LoginModel.SplicingURL(baseUri, getType);
			LuaDLL.lua_pushstring(L, url);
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
			// lua_gettop returns the argument count, which selects the branch below. The first
			// four arguments are always getType, acount, pid and language. Each extra argument
			// fills the next optional parameter in the order seed_id, password, vcode, and any
			// that are left out are passed as null.
			int count = LuaDLL.lua_gettop(L);
			if (count == 4)
			{
				int getType = (int)LuaDLL.luaL_checknumber(L, 1);
				string acount = ToLua.CheckString(L, 2);
				int pid = (int)LuaDLL.luaL_checknumber(L, 3);
				int language = (int)LuaDLL.luaL_checknumber(L, 4);
				// Four arguments: seed_id, password and vcode are all passed as null.
				System.Collections.Generic.Dictionary<string, string> content = LoginModel.SplicingContent(getType, acount, pid, language, null, null, null);
				// Pushes the returned Dictionary back to Lua as a C# object. It can then be handed
				// to GetPostContent or GetPostContentString.
				ToLua.PushSealed(L, content);
				return 1;
			}
			if (count == 5)
			{
				int getType2 = (int)LuaDLL.luaL_checknumber(L, 1);
				string acount2 = ToLua.CheckString(L, 2);
				int pid2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int language2 = (int)LuaDLL.luaL_checknumber(L, 4);
				string seed_id = ToLua.CheckString(L, 5);
				// Five arguments: the fifth fills seed_id. For example, a call with (1, "a", 2, 0,
				// "s") passes "s" as seed_id and null for password and vcode.
				System.Collections.Generic.Dictionary<string, string> content2 = LoginModel.SplicingContent(getType2, acount2, pid2, language2, seed_id, null, null);
				ToLua.PushSealed(L, content2);
				return 1;
			}
			if (count == 6)
			{
				int getType3 = (int)LuaDLL.luaL_checknumber(L, 1);
				string acount3 = ToLua.CheckString(L, 2);
				int pid3 = (int)LuaDLL.luaL_checknumber(L, 3);
				int language3 = (int)LuaDLL.luaL_checknumber(L, 4);
				string seed_id2 = ToLua.CheckString(L, 5);
				string password = ToLua.CheckString(L, 6);
				// Six arguments: the sixth is password, and vcode stays null.
				System.Collections.Generic.Dictionary<string, string> content3 = LoginModel.SplicingContent(getType3, acount3, pid3, language3, seed_id2, password, null);
				ToLua.PushSealed(L, content3);
				return 1;
			}
			if (count == 7)
			{
				int getType4 = (int)LuaDLL.luaL_checknumber(L, 1);
				string acount4 = ToLua.CheckString(L, 2);
				int pid4 = (int)LuaDLL.luaL_checknumber(L, 3);
				int language4 = (int)LuaDLL.luaL_checknumber(L, 4);
				string seed_id3 = ToLua.CheckString(L, 5);
				string password2 = ToLua.CheckString(L, 6);
				string vcode = ToLua.CheckString(L, 7);
				// Seven arguments fill every parameter, with vcode taken from the seventh.
				System.Collections.Generic.Dictionary<string, string> content4 = LoginModel.SplicingContent(getType4, acount4, pid4, language4, seed_id3, password2, vcode);
				ToLua.PushSealed(L, content4);
				return 1;
			}
			// Reached for any count other than 4 to 7, including zero arguments. Lua gets an error
			// carrying this message.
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
			// for amount, 0 for pay_amount and an empty string for dataString. Unlike
			// SplicingContent, these defaults are never null.
			int count = LuaDLL.lua_gettop(L);
			// Six required arguments: itemID, guid, charid, pid, language and gateway.
			if (count == 6)
			{
				string itemID = ToLua.CheckString(L, 1);
				// guid and charid are read with tolua_checkint64, which keeps the full 64-bit range.
				// Passing them through a double would lose precision above 2^53.
				long guid = LuaDLL.tolua_checkint64(L, 2);
				long charid = LuaDLL.tolua_checkint64(L, 3);
				// pid and language are still read as doubles and truncated to int, unlike guid and
				// charid.
				int pid = (int)LuaDLL.luaL_checknumber(L, 4);
				int language = (int)LuaDLL.luaL_checknumber(L, 5);
				string gateway = ToLua.CheckString(L, 6);
				System.Collections.Generic.Dictionary<string, string> content = LoginModel.SDKContent(itemID, guid, charid, pid, language, gateway, 0, 0, string.Empty);
				ToLua.PushSealed(L, content);
				return 1;
			}
			if (count == 7)
			{
				string itemID2 = ToLua.CheckString(L, 1);
				long guid2 = LuaDLL.tolua_checkint64(L, 2);
				long charid2 = LuaDLL.tolua_checkint64(L, 3);
				int pid2 = (int)LuaDLL.luaL_checknumber(L, 4);
				int language2 = (int)LuaDLL.luaL_checknumber(L, 5);
				string gateway2 = ToLua.CheckString(L, 6);
				// Seven arguments: the seventh fills amount. For example, (..., 100) passes amount
				// 100, pay_amount 0 and an empty dataString.
				int amount = (int)LuaDLL.luaL_checknumber(L, 7);
				System.Collections.Generic.Dictionary<string, string> content2 = LoginModel.SDKContent(itemID2, guid2, charid2, pid2, language2, gateway2, amount, 0, string.Empty);
				ToLua.PushSealed(L, content2);
				return 1;
			}
			if (count == 8)
			{
				string itemID3 = ToLua.CheckString(L, 1);
				long guid3 = LuaDLL.tolua_checkint64(L, 2);
				long charid3 = LuaDLL.tolua_checkint64(L, 3);
				int pid3 = (int)LuaDLL.luaL_checknumber(L, 4);
				int language3 = (int)LuaDLL.luaL_checknumber(L, 5);
				string gateway3 = ToLua.CheckString(L, 6);
				int amount2 = (int)LuaDLL.luaL_checknumber(L, 7);
				// Eight arguments: the eighth fills pay_amount, and dataString stays empty.
				int pay_amount = (int)LuaDLL.luaL_checknumber(L, 8);
				System.Collections.Generic.Dictionary<string, string> content3 = LoginModel.SDKContent(itemID3, guid3, charid3, pid3, language3, gateway3, amount2, pay_amount, string.Empty);
				ToLua.PushSealed(L, content3);
				return 1;
			}
			if (count == 9)
			{
				string itemID4 = ToLua.CheckString(L, 1);
				long guid4 = LuaDLL.tolua_checkint64(L, 2);
				long charid4 = LuaDLL.tolua_checkint64(L, 3);
				int pid4 = (int)LuaDLL.luaL_checknumber(L, 4);
				int language4 = (int)LuaDLL.luaL_checknumber(L, 5);
				string gateway4 = ToLua.CheckString(L, 6);
				int amount3 = (int)LuaDLL.luaL_checknumber(L, 7);
				int pay_amount2 = (int)LuaDLL.luaL_checknumber(L, 8);
				// Nine arguments fill every parameter, with dataString taken from the ninth.
				string dataString = ToLua.CheckString(L, 9);
				System.Collections.Generic.Dictionary<string, string> content4 = LoginModel.SDKContent(itemID4, guid4, charid4, pid4, language4, gateway4, amount3, pay_amount2, dataString);
				ToLua.PushSealed(L, content4);
				return 1;
			}
			// Any count outside 6 to 9 raises this Lua error.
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
			// CheckObject verifies that argument 1 is a Dictionary<string, string> before the
			// cast, so the cast follows a type check. Dictionaries returned by SplicingContent and
			// SDKContent are of this type.
			System.Collections.Generic.Dictionary<string, string> dictionary = (System.Collections.Generic.Dictionary<string, string>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<string, string>));
			// The WWWForm produced by LoginModel is pushed as a C# object for Lua to hold and pass
			// on.
			UnityEngine.WWWForm o = LoginModel.GetPostContent(dictionary);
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
			// Same input as GetPostContent, but the result comes back to Lua as a plain string
			// rather than a form object.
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
			// Accepts no arguments. Passing any raises a Lua error before LoginModel is called.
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
			string account = ToLua.CheckString(L, 1);
			// The int result is pushed as a Lua integer.
			int pIDWithAccount = LoginModel.GetPIDWithAccount(account);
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
			// Exactly one string is required. The string LoginModel returns is pushed back.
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
			// Exactly two string arguments are required: the account first, then the password.
			// Nothing is pushed back.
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_seed_id(IntPtr L)
	{
		try
		{
			// Getters do no argument checks. They push whatever the static field holds at the
			// moment of the read.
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
			// guid is pushed as a Lua integer, matching the int it is stored as by set_guid and
			// SetGuid.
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
			// The assigned value is read from stack index 2, not 1. This setter does no
			// argument-count check.
			string seed_id = ToLua.CheckString(L, 2);
			// Writes the field directly rather than calling LoginModel.SetSeedId. Assigning
			// LoginModel.seed_id and calling LoginModel.SetSeedId from Lua therefore take
			// different paths.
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
			string seed = ToLua.CheckString(L, 2);
			LoginModel.seed = seed;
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
			// Numeric setters truncate the assigned double to int, so LoginModel.guid = 5.7 stores
			// 5.
			int guid = (int)LuaDLL.luaL_checknumber(L, 2);
			LoginModel.guid = guid;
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
			string token = ToLua.CheckString(L, 2);
			LoginModel.token = token;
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
			// gssid has a property but no Set function in Register. Assignment through this setter
			// is the only way Lua writes it here.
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
			string pname = ToLua.CheckString(L, 2);
			LoginModel.pname = pname;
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
			// Writes LoginModel.puid directly, bypassing LoginModel.SetPuid, which the SetPuid
			// callback uses.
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
			// Writes the field directly, bypassing LoginModel.SetPID. Lua's LoginModel.pid = x and
			// LoginModel.SetPID(x) take different routes to it.
			int pid = (int)LuaDLL.luaL_checknumber(L, 2);
			LoginModel.pid = pid;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

/*
 * Exposes AsyncImageDownload, a MonoBehaviour, to Lua: the static LoadImageAsync picked by
 * argument count, the instance methods SetAsyncImage and SetIconImage, equality and the read-only
 * path field.
 */
using System;
using LuaInterface;

public class LuaFramework_AsyncImageDownloadWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.AsyncImageDownload), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("LoadImageAsync", LoadImageAsync);
		L.RegFunction("SetAsyncImage", SetAsyncImage);
		L.RegFunction("SetIconImage", SetIconImage);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("path", get_path, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadImageAsync(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Two arguments call the two-parameter overload, three add the boolean; any other
			// count raises a Lua error.
			if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				LuaFramework.AsyncImageDownload.LoadImageAsync(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
				LuaFramework.AsyncImageDownload.LoadImageAsync(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.AsyncImageDownload.LoadImageAsync");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAsyncImage(IntPtr L)
	{
		try
		{
			// Three counts self at slot 1 plus the two arguments, as for a colon call
			// obj:SetAsyncImage(s, b).
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.AsyncImageDownload obj = (LuaFramework.AsyncImageDownload)ToLua.CheckObject<LuaFramework.AsyncImageDownload>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetAsyncImage(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIconImage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.AsyncImageDownload obj = (LuaFramework.AsyncImageDownload)ToLua.CheckObject<LuaFramework.AsyncImageDownload>(L, 1);
			// Slot 2 must hold a Texture2D; CheckObject raises a Lua error for other values.
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckObject<UnityEngine.Texture2D>(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetIconImage(arg0, arg1);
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
			// ToObject does not check types, so a non-Unity value fails at the cast and becomes a
			// Lua error; the comparison uses UnityEngine.Object's ==, under which a destroyed
			// object equals null.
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_path(IntPtr L)
	{
		// Declared outside try so the catch can pass it, with the nil-index message, to
		// toluaL_exception.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AsyncImageDownload obj = (LuaFramework.AsyncImageDownload)o;
			// If slot 1 holds nil, obj is null and this access throws, ending in the catch below.
			string ret = obj.path;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index path on a nil value");
		}
	}
}

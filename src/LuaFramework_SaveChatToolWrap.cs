/*
 * Binds LuaFramework.SaveChatTool, a MonoBehaviour, to Lua. It forwards calls to a static
 * GetInstance, a static Instance field and instance methods that take a 64-bit id, one of which
 * also takes a Lua table. Static members take no receiver from the stack. Init and the id-based
 * methods expect the tool in slot 1 and the id in slot 2. Every wrapper turns a thrown exception
 * into a Lua error.
 */
using System;
using LuaInterface;

public class LuaFramework_SaveChatToolWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.SaveChatTool), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("Init", Init);
		L.RegFunction("SetChatMessageCacheByUid", SetChatMessageCacheByUid);
		L.RegFunction("IsHaveChatMessageCache", IsHaveChatMessageCache);
		L.RegFunction("DeleteChatMessage", DeleteChatMessage);
		L.RegFunction("GetChatMessageCacheByUid", GetChatMessageCacheByUid);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Instance and path are registered with a null setter, so Lua gets read access only.
		L.RegVar("Instance", get_Instance, null);
		L.RegVar("path", get_path, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// GetInstance is static, so it must be called with a dot and no arguments. A colon
			// call passes the receiver and fails this check for zero arguments.
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.SaveChatTool o = LuaFramework.SaveChatTool.GetInstance();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.SaveChatTool obj = (LuaFramework.SaveChatTool)ToLua.CheckObject<LuaFramework.SaveChatTool>(L, 1);
			bool o = obj.Init();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChatMessageCacheByUid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.SaveChatTool obj = (LuaFramework.SaveChatTool)ToLua.CheckObject<LuaFramework.SaveChatTool>(L, 1);
			// Slot 2 is read as a long. Slot 3 must be a Lua table, which is passed to the method
			// as a LuaTable reference instead of being converted into C# data.
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			LuaInterface.LuaTable arg1 = ToLua.CheckLuaTable(L, 3);
			obj.SetChatMessageCacheByUid(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHaveChatMessageCache(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.SaveChatTool obj = (LuaFramework.SaveChatTool)ToLua.CheckObject<LuaFramework.SaveChatTool>(L, 1);
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			bool o = obj.IsHaveChatMessageCache(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteChatMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.SaveChatTool obj = (LuaFramework.SaveChatTool)ToLua.CheckObject<LuaFramework.SaveChatTool>(L, 1);
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.DeleteChatMessage(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChatMessageCacheByUid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.SaveChatTool obj = (LuaFramework.SaveChatTool)ToLua.CheckObject<LuaFramework.SaveChatTool>(L, 1);
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			// The wrapper pushes nothing from this call and returns 0, so the Lua call yields no
			// values.
			obj.GetChatMessageCacheByUid(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same Unity-object equality as the other wrappers, so a destroyed tool compares
	/// equal to null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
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

	/// <summary>
	/// Reads the static field directly and takes no receiver from the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.Push(L, LuaFramework.SaveChatTool.Instance);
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
		object o = null;
		try
		{
			// path is an instance field, so slot 1 must hold a SaveChatTool. The string is pushed
			// as a Lua string.
			o = ToLua.ToObject(L, 1);
			LuaFramework.SaveChatTool obj = (LuaFramework.SaveChatTool)o;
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

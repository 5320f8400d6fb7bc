/*
 * Exposes the LuaFramework.NetworkManager component to Lua scripts through the ToLua binding
 * layer. Register opens a class entry for the type, maps each Lua-visible name to one static
 * callback here, and closes the entry. Each callback reads its arguments from the Lua stack by
 * position, forwards them to the manager (or to its static members), pushes any return value and
 * returns how many values it pushed. Overloads are chosen by the stack size, and in some methods
 * also by the runtime types that TypeChecker finds at given positions. Every callback wraps its
 * work in try/catch so an exception becomes a Lua error instead of escaping into native code.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds only static glue between the Lua VM and NetworkManager; no instance state is kept, and the
/// callbacks share nothing but the LuaState pointer each one receives.
/// </summary>
public class LuaFramework_NetworkManagerWrap
{
	/// <summary>
	/// The constructor does nothing; Lua reaches the bindings through the static callbacks
	/// registered below, not through instances of this class.
	/// </summary>
	public LuaFramework_NetworkManagerWrap()
	{
	}

	/// <summary>
	/// Must run while the Lua state is being set up, before any script uses the class. Each
	/// RegFunction between BeginClass and EndClass attaches one name to the class table opened by
	/// BeginClass.
	/// </summary>
	public static void Register(LuaState luaState)
	{
		// Manager is passed as the base type of the Lua class. The trailing null is the third
		// BeginClass argument, passed here as null.
		luaState.BeginClass(typeof(LuaFramework.NetworkManager), typeof(Manager), null);
		// The string is the name Lua scripts call, and it is independent of the C# method it maps
		// to. Renaming a string breaks existing Lua callers even when the C# side is unchanged.
		luaState.RegFunction("HttpGMGet", HttpGMGet);
		luaState.RegFunction("SendLog2Gem", SendLog2Gem);
		luaState.RegFunction("HttpGMPost", HttpGMPost);
		luaState.RegFunction("OnInit", OnInit);
		luaState.RegFunction("Unload", Unload);
		luaState.RegFunction("CallMethod", CallMethod);
		// AddEvent, AddMessageEvent and AddNifEvent are bound to static members, so Lua calls them
		// on the class table without an instance.
		luaState.RegFunction("AddEvent", AddEvent);
		luaState.RegFunction("AddMessageEvent", AddMessageEvent);
		luaState.RegFunction("AddNifEvent", AddNifEvent);
		luaState.RegFunction("SendConnect", SendConnect);
		luaState.RegFunction("SendConnectChatServer", SendConnectChatServer);
		// This one Lua name serves both the manager's network SendMessage overloads and Unity's
		// Component.SendMessage. The callback sorts them out by argument count and type.
		luaState.RegFunction("SendMessage", SendMessage);
		luaState.RegFunction("SendChatMessage", SendChatMessage);
		luaState.RegFunction("SendTestMessage", SendTestMessage);
		luaState.RegFunction("SendPost", SendPost);
		luaState.RegFunction("SendLoginPost", SendLoginPost);
		luaState.RegFunction("SendSDKPost", SendSDKPost);
		luaState.RegFunction("SendLogPost", SendLogPost);
		luaState.RegFunction("Disconnect", Disconnect);
		luaState.RegFunction("DisconnectSocket", DisconnectSocket);
		luaState.RegFunction("CheckSocketState", CheckSocketState);
		// Lua's == on two wrapped objects is routed to op_Equality, which compares them as
		// UnityEngine.Object.
		luaState.RegFunction("__eq", op_Equality);
		luaState.RegFunction("__tostring", ToLua.op_ToString);
		luaState.EndClass();
	}

	/// <summary>
	/// Lua calls this static method through a native function pointer. The attribute marks it as
	/// such a callback, which ahead-of-time compiled platforms require.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HttpGMGet(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        // CheckArgsCount throws on any other count, and the catch below turns that into a Lua
	        // error.
	        ToLua.CheckArgsCount(luaState, 3);
	        LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	        string url = ToLua.CheckString(luaState, 2);
	        // CheckDelegate turns the Lua function at index 3 into an Action<string>, so the
	        // manager can call it later with a string.
	        Action<string> func = (Action<string>)ToLua.CheckDelegate<Action<string>>(luaState, 3);
	        networkManager.HttpGMGet(url, func);
	        result = 0;
	    }
	    catch (Exception e)
	    {
	        // toluaL_exception raises the exception as a Lua error. Its return value is passed
	        // back as this callback's result.
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendLog2Gem(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        ToLua.CheckArgsCount(luaState, 4);
	        LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	        string ltype = ToLua.CheckString(luaState, 2);
	        // Index 3 must already be a Dictionary<string, string> object on the Lua side. This
	        // checked cast does not accept a plain Lua table, unlike HttpGMPost's first form.
	        Dictionary<string, string> info = (Dictionary<string, string>)ToLua.CheckObject(luaState, 3, typeof(Dictionary<string, string>));
	        Action<string> func = (Action<string>)ToLua.CheckDelegate<Action<string>>(luaState, 4);
	        networkManager.SendLog2Gem(ltype, info, func);
	        result = 0;
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HttpGMPost(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        int count = LuaDLL.lua_gettop(luaState);
	        // CheckTypes starting at index 11 tests positions 11 and 12 together. The LuaTable
	        // form is tested first, so a Lua table literal at 11 with a function at 12 takes this
	        // branch, and a Dictionary object at 11 falls through to the next test.
	        if (count == 12 && TypeChecker.CheckTypes<LuaTable, Action<string>>(luaState, 11))
	        {
	            LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            string url = ToLua.CheckString(luaState, 2);
	            // luaL_checknumber yields a double, and the int cast drops any fraction. For
	            // example, 3.7 passed from Lua becomes 3.
	            int gssid = (int)LuaDLL.luaL_checknumber(luaState, 3);
	            string ltype = ToLua.CheckString(luaState, 4);
	            int appid = (int)LuaDLL.luaL_checknumber(luaState, 5);
	            int pid = (int)LuaDLL.luaL_checknumber(luaState, 6);
	            // guid and charid are read as 64-bit integers rather than through the double path
	            // used for the int fields.
	            long guid = LuaDLL.tolua_checkint64(luaState, 7);
	            long charid = LuaDLL.tolua_checkint64(luaState, 8);
	            string role = ToLua.CheckString(luaState, 9);
	            string token = ToLua.CheckString(luaState, 10);
	            // The To* readers here do no checks of their own; CheckTypes has already accepted
	            // the types at 11 and 12.
	            LuaTable info = ToLua.ToLuaTable(luaState, 11);
	            Action<string> action = (Action<string>)ToLua.ToObject(luaState, 12);
	            networkManager.HttpGMPost(url, gssid, ltype, appid, pid, guid, charid, role, token, info, action);
	            result = 0;
	        }
	        else if (count == 12 && TypeChecker.CheckTypes<Dictionary<string, string>, Action<string>>(luaState, 11))
	        {
	            LuaFramework.NetworkManager networkManager2 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            string url2 = ToLua.CheckString(luaState, 2);
	            int gssid2 = (int)LuaDLL.luaL_checknumber(luaState, 3);
	            string ltype2 = ToLua.CheckString(luaState, 4);
	            int appid2 = (int)LuaDLL.luaL_checknumber(luaState, 5);
	            int pid2 = (int)LuaDLL.luaL_checknumber(luaState, 6);
	            long guid2 = LuaDLL.tolua_checkint64(luaState, 7);
	            long charid2 = LuaDLL.tolua_checkint64(luaState, 8);
	            string role2 = ToLua.CheckString(luaState, 9);
	            string token2 = ToLua.CheckString(luaState, 10);
	            // This is the same call as the branch above, except that info is the
	            // Dictionary<string, string> form of the overload.
	            Dictionary<string, string> info2 = (Dictionary<string, string>)ToLua.ToObject(luaState, 11);
	            Action<string> action2 = (Action<string>)ToLua.ToObject(luaState, 12);
	            networkManager2.HttpGMPost(url2, gssid2, ltype2, appid2, pid2, guid2, charid2, role2, token2, info2, action2);
	            result = 0;
	        }
	        else
	        {
	            // Reached when there are not exactly 12 values, or when neither type pair matches
	            // at 11–12. It raises a Lua error naming the method.
	            result = LuaDLL.luaL_throw(luaState, "invalid arguments to method: LuaFramework.NetworkManager.HttpGMPost");
	        }
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnInit(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        ToLua.CheckArgsCount(luaState, 1);
	        LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	        networkManager.OnInit();
	        result = 0;
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Unload(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        ToLua.CheckArgsCount(luaState, 1);
	        LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	        networkManager.Unload();
	        result = 0;
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CallMethod(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        // The stack size is read before anything else, because it sets how many trailing
	        // values are packed into args.
	        int count = LuaDLL.lua_gettop(luaState);
	        LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	        string name = ToLua.CheckString(luaState, 2);
	        // Every argument after the method name is packed into one object array, and their number
	        // is count - 2. For example, a call with 5 stack values passes 3 args, and a call with
	        // only the manager and the name passes an empty array.
	        object[] args = ToLua.ToParamsObject(luaState, 3, count - 2);
	        object[] o = networkManager.CallMethod(name, args);
	        // The object[] from the manager is pushed as one value, so Lua receives a single array
	        // rather than multiple return values.
	        ToLua.Push(luaState, o);
	        // This is 1 because exactly one value, the pushed array, is returned.
	        result = 1;
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddEvent(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        ToLua.CheckArgsCount(luaState, 2);
	        // The key comes through a double and is cast to int, so a fractional key is truncated.
	        // For example, 101.9 becomes 101.
	        int key = (int)LuaDLL.luaL_checknumber(luaState, 1);
	        LuaFramework.ByteBuffer value = (LuaFramework.ByteBuffer)ToLua.CheckObject<LuaFramework.ByteBuffer>(luaState, 2);
	        LuaFramework.NetworkManager.AddEvent(key, value);
	        result = 0;
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddMessageEvent(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        ToLua.CheckArgsCount(luaState, 2);
	        int key = (int)LuaDLL.luaL_checknumber(luaState, 1);
	        LuaFramework.ByteBuffer value = (LuaFramework.ByteBuffer)ToLua.CheckObject<LuaFramework.ByteBuffer>(luaState, 2);
	        LuaFramework.NetworkManager.AddMessageEvent(key, value);
	        result = 0;
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddNifEvent(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        ToLua.CheckArgsCount(luaState, 2);
	        int key = (int)LuaDLL.luaL_checknumber(luaState, 1);
	        LuaFramework.ByteBuffer value = (LuaFramework.ByteBuffer)ToLua.CheckObject<LuaFramework.ByteBuffer>(luaState, 2);
	        LuaFramework.NetworkManager.AddNifEvent(key, value);
	        result = 0;
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendConnect(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        ToLua.CheckArgsCount(luaState, 1);
	        LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	        networkManager.SendConnect();
	        result = 0;
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendConnectChatServer(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        ToLua.CheckArgsCount(luaState, 1);
	        LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	        networkManager.SendConnectChatServer();
	        result = 0;
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendMessage(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        int count = LuaDLL.lua_gettop(luaState);
	        // For two values, ByteBuffer is tested before string. A ByteBuffer argument therefore
	        // always goes to the network send, and only a string reaches Unity's message dispatch.
	        if (count == 2 && TypeChecker.CheckTypes<LuaFramework.ByteBuffer>(luaState, 2))
	        {
	            LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            LuaFramework.ByteBuffer buffer = (LuaFramework.ByteBuffer)ToLua.ToObject(luaState, 2);
	            networkManager.SendMessage(buffer);
	            result = 0;
	        }
	        else if (count == 2 && TypeChecker.CheckTypes<string>(luaState, 2))
	        {
	            LuaFramework.NetworkManager networkManager2 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            // The cast to Component below picks Unity's SendMessage(string) instead of the
	            // manager's own overloads.
	            string methodName = ToLua.ToString(luaState, 2);
	            ((Component)networkManager2).SendMessage(methodName);
	            result = 0;
	        }
	        else if (count == 3 && TypeChecker.CheckTypes<short, LuaByteBuffer>(luaState, 2))
	        {
	            LuaFramework.NetworkManager networkManager3 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            // lua_tonumber returns a double, which is cast to short. An id of 1001 stays 1001,
	            // and any fraction is dropped.
	            short protocalId = (short)LuaDLL.lua_tonumber(luaState, 2);
	            // CheckByteBuffer reads the Lua value at index 3 as raw bytes. It is wrapped in a
	            // LuaByteBuffer because that is the type the manager's overload takes.
	            LuaByteBuffer luaByteBuffer = new LuaByteBuffer(ToLua.CheckByteBuffer(luaState, 3));
	            networkManager3.SendMessage(protocalId, luaByteBuffer);
	            result = 0;
	        }
	        else if (count == 3 && TypeChecker.CheckTypes<string, SendMessageOptions>(luaState, 2))
	        {
	            LuaFramework.NetworkManager networkManager4 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            string methodName2 = ToLua.ToString(luaState, 2);
	            SendMessageOptions options = (SendMessageOptions)ToLua.ToObject(luaState, 3);
	            ((Component)networkManager4).SendMessage(methodName2, options);
	            result = 0;
	        }
	        else if (count == 3 && TypeChecker.CheckTypes<string, object>(luaState, 2))
	        {
	            LuaFramework.NetworkManager networkManager5 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            string methodName3 = ToLua.ToString(luaState, 2);
	            // ToVarObject converts whatever Lua value is at index 3 into a C# object. It is
	            // passed to the receiving method as its single parameter.
	            object obj = ToLua.ToVarObject(luaState, 3);
	            ((Component)networkManager5).SendMessage(methodName3, obj);
	            result = 0;
	        }
	        else if (count == 4)
	        {
	            LuaFramework.NetworkManager networkManager6 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            string methodName4 = ToLua.CheckString(luaState, 2);
	            object obj2 = ToLua.ToVarObject(luaState, 3);
	            SendMessageOptions options2 = (SendMessageOptions)ToLua.CheckObject(luaState, 4, typeof(SendMessageOptions));
	            ((Component)networkManager6).SendMessage(methodName4, obj2, options2);
	            result = 0;
	        }
	        else
	        {
	            // Reached for any other count, or when no type pair matches for counts 2 and 3.
	            result = LuaDLL.luaL_throw(luaState, "invalid arguments to method: LuaFramework.NetworkManager.SendMessage");
	        }
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendChatMessage(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        int count = LuaDLL.lua_gettop(luaState);
	        if (count == 2)
	        {
	            LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            LuaFramework.ByteBuffer buffer = (LuaFramework.ByteBuffer)ToLua.CheckObject<LuaFramework.ByteBuffer>(luaState, 2);
	            networkManager.SendChatMessage(buffer);
	            result = 0;
	        }
	        else if (count == 3)
	        {
	            LuaFramework.NetworkManager networkManager2 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            // Unlike SendMessage's id form, this uses luaL_checknumber, so a non-number id
	            // raises a Lua error instead of being accepted.
	            short protocalId = (short)LuaDLL.luaL_checknumber(luaState, 2);
	            LuaByteBuffer luaByteBuffer = new LuaByteBuffer(ToLua.CheckByteBuffer(luaState, 3));
	            networkManager2.SendChatMessage(protocalId, luaByteBuffer);
	            result = 0;
	        }
	        else
	        {
	            result = LuaDLL.luaL_throw(luaState, "invalid arguments to method: LuaFramework.NetworkManager.SendChatMessage");
	        }
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendTestMessage(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        ToLua.CheckArgsCount(luaState, 1);
	        LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	        networkManager.SendTestMessage();
	        result = 0;
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendPost(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        int count = LuaDLL.lua_gettop(luaState);
	        if (count == 6)
	        {
	            LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            string url = ToLua.CheckString(luaState, 2);
	            // uid is read as a 64-bit integer, while token and protocalId are read through
	            // doubles and truncated to int and short.
	            long uid = LuaDLL.tolua_checkint64(luaState, 3);
	            int token = (int)LuaDLL.luaL_checknumber(luaState, 4);
	            short protocalId = (short)LuaDLL.luaL_checknumber(luaState, 5);
	            LuaByteBuffer buffer = new LuaByteBuffer(ToLua.CheckByteBuffer(luaState, 6));
	            // Always passes true for isShowLoading in this branch.
	            networkManager.SendPost(url, uid, token, protocalId, buffer, null, true, 0.5f);
	            result = 0;
	        }
	        else if (count == 7)
	        {
	            LuaFramework.NetworkManager networkManager2 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            string url2 = ToLua.CheckString(luaState, 2);
	            long uid2 = LuaDLL.tolua_checkint64(luaState, 3);
	            int token2 = (int)LuaDLL.luaL_checknumber(luaState, 4);
	            short protocalId2 = (short)LuaDLL.luaL_checknumber(luaState, 5);
	            LuaByteBuffer buffer2 = new LuaByteBuffer(ToLua.CheckByteBuffer(luaState, 6));
	            // The Lua function at index 7 becomes the Action passed to the manager as its
	            // failure callback.
	            Action faileCallback = (Action)ToLua.CheckDelegate<Action>(luaState, 7);
	            networkManager2.SendPost(url2, uid2, token2, protocalId2, buffer2, faileCallback, true, 0.5f);
	            result = 0;
	        }
	        else if (count == 8)
	        {
	            LuaFramework.NetworkManager networkManager3 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            string url3 = ToLua.CheckString(luaState, 2);
	            long uid3 = LuaDLL.tolua_checkint64(luaState, 3);
	            int token3 = (int)LuaDLL.luaL_checknumber(luaState, 4);
	            short protocalId3 = (short)LuaDLL.luaL_checknumber(luaState, 5);
	            LuaByteBuffer buffer3 = new LuaByteBuffer(ToLua.CheckByteBuffer(luaState, 6));
	            Action faileCallback2 = (Action)ToLua.CheckDelegate<Action>(luaState, 7);
	            // From 8 values upward, the caller's boolean replaces the default true.
	            // luaL_checkboolean raises an error if index 8 is not a boolean.
	            bool isShowLoading = LuaDLL.luaL_checkboolean(luaState, 8);
	            networkManager3.SendPost(url3, uid3, token3, protocalId3, buffer3, faileCallback2, isShowLoading, 0.5f);
	            result = 0;
	        }
	        else if (count == 9)
	        {
	            LuaFramework.NetworkManager networkManager4 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            string url4 = ToLua.CheckString(luaState, 2);
	            long uid4 = LuaDLL.tolua_checkint64(luaState, 3);
	            int token4 = (int)LuaDLL.luaL_checknumber(luaState, 4);
	            short protocalId4 = (short)LuaDLL.luaL_checknumber(luaState, 5);
	            LuaByteBuffer buffer4 = new LuaByteBuffer(ToLua.CheckByteBuffer(luaState, 6));
	            Action faileCallback3 = (Action)ToLua.CheckDelegate<Action>(luaState, 7);
	            bool isShowLoading2 = LuaDLL.luaL_checkboolean(luaState, 8);
	            // waitTime is taken only from the 9-argument form. Every shorter form sends 0.5.
	            float waitTime = (float)LuaDLL.luaL_checknumber(luaState, 9);
	            networkManager4.SendPost(url4, uid4, token4, protocalId4, buffer4, faileCallback3, isShowLoading2, waitTime);
	            result = 0;
	        }
	        else
	        {
	            // Reached for fewer than 6 or more than 9 stack values.
	            result = LuaDLL.luaL_throw(luaState, "invalid arguments to method: LuaFramework.NetworkManager.SendPost");
	        }
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendLoginPost(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        int count = LuaDLL.lua_gettop(luaState);
	        if (count == 7)
	        {
	            LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            int protocal = (int)LuaDLL.luaL_checknumber(luaState, 2);
	            string baseUrl = ToLua.CheckString(luaState, 3);
	            int getType = (int)LuaDLL.luaL_checknumber(luaState, 4);
	            string acount = ToLua.CheckString(luaState, 5);
	            int pid = (int)LuaDLL.luaL_checknumber(luaState, 6);
	            int language = (int)LuaDLL.luaL_checknumber(luaState, 7);
	            string o = networkManager.SendLoginPost(protocal, baseUrl, getType, acount, pid, language, null, null, null);
	            // The returned string is pushed so the Lua caller gets it as the call's result,
	            // and this branch returns 1.
	            LuaDLL.lua_pushstring(luaState, o);
	            result = 1;
	        }
	        else if (count == 8)
	        {
	            LuaFramework.NetworkManager networkManager2 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            int protocal2 = (int)LuaDLL.luaL_checknumber(luaState, 2);
	            string baseUrl2 = ToLua.CheckString(luaState, 3);
	            int getType2 = (int)LuaDLL.luaL_checknumber(luaState, 4);
	            string acount2 = ToLua.CheckString(luaState, 5);
	            int pid2 = (int)LuaDLL.luaL_checknumber(luaState, 6);
	            int language2 = (int)LuaDLL.luaL_checknumber(luaState, 7);
	            string seed_id = ToLua.CheckString(luaState, 8);
	            string o2 = networkManager2.SendLoginPost(protocal2, baseUrl2, getType2, acount2, pid2, language2, seed_id, null, null);
	            LuaDLL.lua_pushstring(luaState, o2);
	            result = 1;
	        }
	        else if (count == 9)
	        {
	            LuaFramework.NetworkManager networkManager3 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            int protocal3 = (int)LuaDLL.luaL_checknumber(luaState, 2);
	            string baseUrl3 = ToLua.CheckString(luaState, 3);
	            int getType3 = (int)LuaDLL.luaL_checknumber(luaState, 4);
	            string acount3 = ToLua.CheckString(luaState, 5);
	            int pid3 = (int)LuaDLL.luaL_checknumber(luaState, 6);
	            int language3 = (int)LuaDLL.luaL_checknumber(luaState, 7);
	            string seed_id2 = ToLua.CheckString(luaState, 8);
	            string password = ToLua.CheckString(luaState, 9);
	            string o3 = networkManager3.SendLoginPost(protocal3, baseUrl3, getType3, acount3, pid3, language3, seed_id2, password, null);
	            LuaDLL.lua_pushstring(luaState, o3);
	            result = 1;
	        }
	        else if (count == 10)
	        {
	            LuaFramework.NetworkManager networkManager4 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            int protocal4 = (int)LuaDLL.luaL_checknumber(luaState, 2);
	            string baseUrl4 = ToLua.CheckString(luaState, 3);
	            int getType4 = (int)LuaDLL.luaL_checknumber(luaState, 4);
	            string acount4 = ToLua.CheckString(luaState, 5);
	            int pid4 = (int)LuaDLL.luaL_checknumber(luaState, 6);
	            int language4 = (int)LuaDLL.luaL_checknumber(luaState, 7);
	            string seed_id3 = ToLua.CheckString(luaState, 8);
	            string password2 = ToLua.CheckString(luaState, 9);
	            string vcode = ToLua.CheckString(luaState, 10);
	            string o4 = networkManager4.SendLoginPost(protocal4, baseUrl4, getType4, acount4, pid4, language4, seed_id3, password2, vcode);
	            LuaDLL.lua_pushstring(luaState, o4);
	            result = 1;
	        }
	        else
	        {
	            result = LuaDLL.luaL_throw(luaState, "invalid arguments to method: LuaFramework.NetworkManager.SendLoginPost");
	        }
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendSDKPost(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        int count = LuaDLL.lua_gettop(luaState);
	        if (count == 8)
	        {
	            LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            string baseUrl = ToLua.CheckString(luaState, 2);
	            string itemID = ToLua.CheckString(luaState, 3);
	            // guid and charid are read as int64 so that large ids are not rounded through
	            // a double.
	            long guid = LuaDLL.tolua_checkint64(luaState, 4);
	            long charid = LuaDLL.tolua_checkint64(luaState, 5);
	            int pid = (int)LuaDLL.luaL_checknumber(luaState, 6);
	            int language = (int)LuaDLL.luaL_checknumber(luaState, 7);
	            string gateway = ToLua.CheckString(luaState, 8);
	            // This form passes string.Empty for the data string, not null as SendLoginPost
	            // does for its missing strings.
	            string o = networkManager.SendSDKPost(baseUrl, itemID, guid, charid, pid, language, gateway, 0, 0, string.Empty);
	            LuaDLL.lua_pushstring(luaState, o);
	            result = 1;
	        }
	        else if (count == 9)
	        {
	            LuaFramework.NetworkManager networkManager2 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            string baseUrl2 = ToLua.CheckString(luaState, 2);
	            string itemID2 = ToLua.CheckString(luaState, 3);
	            long guid2 = LuaDLL.tolua_checkint64(luaState, 4);
	            long charid2 = LuaDLL.tolua_checkint64(luaState, 5);
	            int pid2 = (int)LuaDLL.luaL_checknumber(luaState, 6);
	            int language2 = (int)LuaDLL.luaL_checknumber(luaState, 7);
	            string gateway2 = ToLua.CheckString(luaState, 8);
	            // amount and pay_amount come through doubles and are cast to int, so fractional
	            // values are truncated.
	            int amount = (int)LuaDLL.luaL_checknumber(luaState, 9);
	            string o2 = networkManager2.SendSDKPost(baseUrl2, itemID2, guid2, charid2, pid2, language2, gateway2, amount, 0, string.Empty);
	            LuaDLL.lua_pushstring(luaState, o2);
	            result = 1;
	        }
	        else if (count == 10)
	        {
	            LuaFramework.NetworkManager networkManager3 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            string baseUrl3 = ToLua.CheckString(luaState, 2);
	            string itemID3 = ToLua.CheckString(luaState, 3);
	            long guid3 = LuaDLL.tolua_checkint64(luaState, 4);
	            long charid3 = LuaDLL.tolua_checkint64(luaState, 5);
	            int pid3 = (int)LuaDLL.luaL_checknumber(luaState, 6);
	            int language3 = (int)LuaDLL.luaL_checknumber(luaState, 7);
	            string gateway3 = ToLua.CheckString(luaState, 8);
	            int amount2 = (int)LuaDLL.luaL_checknumber(luaState, 9);
	            int pay_amount = (int)LuaDLL.luaL_checknumber(luaState, 10);
	            string o3 = networkManager3.SendSDKPost(baseUrl3, itemID3, guid3, charid3, pid3, language3, gateway3, amount2, pay_amount, string.Empty);
	            LuaDLL.lua_pushstring(luaState, o3);
	            result = 1;
	        }
	        else if (count == 11)
	        {
	            LuaFramework.NetworkManager networkManager4 = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	            string baseUrl4 = ToLua.CheckString(luaState, 2);
	            string itemID4 = ToLua.CheckString(luaState, 3);
	            long guid4 = LuaDLL.tolua_checkint64(luaState, 4);
	            long charid4 = LuaDLL.tolua_checkint64(luaState, 5);
	            int pid4 = (int)LuaDLL.luaL_checknumber(luaState, 6);
	            int language4 = (int)LuaDLL.luaL_checknumber(luaState, 7);
	            string gateway4 = ToLua.CheckString(luaState, 8);
	            int amount3 = (int)LuaDLL.luaL_checknumber(luaState, 9);
	            int pay_amount2 = (int)LuaDLL.luaL_checknumber(luaState, 10);
	            string dataString = ToLua.CheckString(luaState, 11);
	            string o4 = networkManager4.SendSDKPost(baseUrl4, itemID4, guid4, charid4, pid4, language4, gateway4, amount3, pay_amount2, dataString);
	            LuaDLL.lua_pushstring(luaState, o4);
	            result = 1;
	        }
	        else
	        {
	            // Reached for fewer than 8 or more than 11 stack values.
	            result = LuaDLL.luaL_throw(luaState, "invalid arguments to method: LuaFramework.NetworkManager.SendSDKPost");
	        }
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendLogPost(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        ToLua.CheckArgsCount(luaState, 7);
	        LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	        string url = ToLua.CheckString(luaState, 2);
	        string gssid = ToLua.CheckString(luaState, 3);
	        string uuid = ToLua.CheckString(luaState, 4);
	        string itype = ToLua.CheckString(luaState, 5);
	        string t = ToLua.CheckString(luaState, 6);
	        string content = ToLua.CheckString(luaState, 7);
	        string o = networkManager.SendLogPost(url, gssid, uuid, itype, t, content);
	        LuaDLL.lua_pushstring(luaState, o);
	        result = 1;
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Disconnect(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        ToLua.CheckArgsCount(luaState, 1);
	        LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	        networkManager.Disconnect();
	        result = 0;
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DisconnectSocket(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        ToLua.CheckArgsCount(luaState, 1);
	        LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	        networkManager.DisconnectSocket();
	        result = 0;
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckSocketState(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        ToLua.CheckArgsCount(luaState, 1);
	        LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(luaState, 1);
	        bool b = networkManager.CheckSocketState();
	        LuaDLL.lua_pushboolean(luaState, b);
	        result = 1;
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr luaState)
	{
	    int result;
	    try
	    {
	        ToLua.CheckArgsCount(luaState, 2);
	        UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(luaState, 1);
	        UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(luaState, 2);
	        // Using UnityEngine.Object's == operator makes Unity's rules apply. For example, a
	        // destroyed object compares equal to null, which a plain reference check would not
	        // report.
	        bool b = obj == obj2;
	        LuaDLL.lua_pushboolean(luaState, b);
	        result = 1;
	    }
	    catch (Exception e)
	    {
	        result = LuaDLL.toluaL_exception(luaState, e);
	    }
	    return result;
	}
}

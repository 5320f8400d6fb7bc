/*
 * Binds WxSdkHelper's static methods and a constructor into a Lua class through ToLua. Register
 * must run while bindings are set up, and each Lua name then points at one callback. Each callback
 * checks the argument count and the types on the Lua stack, converts them to C# values, and calls
 * the matching static method. It returns how many results it pushed. A C# exception is turned into
 * a Lua error, and Lua numbers reach C# as truncated Int32 values.
 */
using System;

public class WxSdkHelperWrap
{
    /// <summary>
    /// Every RegFunction call must sit between BeginClass and EndClass. The class is given
    /// System.Object as its base. "New" maps to the constructor wrapper, and the other names map to
    /// the same-named static methods.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginClass(typeof(WxSdkHelper), typeof(System.Object), null);
        L.RegFunction("RegisterApp", new LuaInterface.LuaCSFunction(RegisterApp));
        L.RegFunction("Login", new LuaInterface.LuaCSFunction(Login));
        L.RegFunction("Pay", new LuaInterface.LuaCSFunction(Pay));
        L.RegFunction("PicShare", new LuaInterface.LuaCSFunction(PicShare));
        L.RegFunction("OpenURL", new LuaInterface.LuaCSFunction(OpenURL));
        L.RegFunction("UrlShare", new LuaInterface.LuaCSFunction(UrlShare));
        L.RegFunction("TextShare", new LuaInterface.LuaCSFunction(TextShare));
        L.RegFunction("ShowVideo", new LuaInterface.LuaCSFunction(ShowVideo));
        L.RegFunction("GetPhoneNumber", new LuaInterface.LuaCSFunction(GetPhoneNumber));
        L.RegFunction("OnLogin", new LuaInterface.LuaCSFunction(OnLogin));
        L.RegFunction("OnLoginError", new LuaInterface.LuaCSFunction(OnLoginError));
        L.RegFunction("OnJavaVideoMsg", new LuaInterface.LuaCSFunction(OnJavaVideoMsg));
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateWxSdkHelper));
        // __tostring is a metamethod, so calling tostring on an instance from Lua runs ToLua's
        // generic op_ToString.
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
        L.EndClass();
    }

    /// <summary>
    /// Marks the method as a callback entered from native Lua code, which AOT platforms such as
    /// IL2CPP need in order to build a native entry point.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateWxSdkHelper(IntPtr L)
    {
        try
        {
            // lua_gettop gives the number of arguments passed. Only New() with no arguments builds
            // an object, and any other count raises a Lua error.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                WxSdkHelper obj = new WxSdkHelper();
                LuaInterface.ToLua.PushObject(L, obj);
                // Returning 1 tells Lua that one result, the pushed object, is on the stack.
                return 1;
            }
            else
            {
                // luaL_throw raises a Lua error with this message, and its return value only
                // satisfies the signature.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: WxSdkHelper.New");
            }
        }
        catch (Exception e)
        {
            // The exception becomes a Lua error here, so it never unwinds through the native Lua
            // frames.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int RegisterApp(IntPtr L)
    {
        try
        {
            // A wrong argument count raises a Lua error before any argument is read. CheckString
            // then converts argument 1, and raises an error if it cannot.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.String a1 = LuaInterface.ToLua.CheckString(L, 1);
            WxSdkHelper.RegisterApp(a1);
            // Returning 0 means no results go back to Lua.
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Login(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 0);
            WxSdkHelper.Login();
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Pay(IntPtr L)
    {
        try
        {
            // Pay needs exactly six string arguments, which are passed to WxSdkHelper.Pay in the
            // same order.
            LuaInterface.ToLua.CheckArgsCount(L, 6);
            System.String a1 = LuaInterface.ToLua.CheckString(L, 1);
            System.String a2 = LuaInterface.ToLua.CheckString(L, 2);
            System.String a3 = LuaInterface.ToLua.CheckString(L, 3);
            System.String a4 = LuaInterface.ToLua.CheckString(L, 4);
            System.String a5 = LuaInterface.ToLua.CheckString(L, 5);
            System.String a6 = LuaInterface.ToLua.CheckString(L, 6);
            WxSdkHelper.Pay(a1, a2, a3, a4, a5, a6);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int PicShare(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 4);
            // luaL_checknumber returns a double, and the cast truncates toward zero, so 1.9
            // becomes 1 and -1.9 becomes -1.
            System.Int32 a1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.String a2 = LuaInterface.ToLua.CheckString(L, 2);
            System.String a3 = LuaInterface.ToLua.CheckString(L, 3);
            // Argument 4 is read as a byte array through ToLua's byte-buffer check.
            System.Byte[] a4 = LuaInterface.ToLua.CheckByteBuffer(L, 4);
            WxSdkHelper.PicShare(a1, a2, a3, a4);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int OpenURL(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.String a1 = LuaInterface.ToLua.CheckString(L, 1);
            WxSdkHelper.OpenURL(a1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int UrlShare(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 5);
            // The first argument is truncated to Int32 just as in PicShare.
            System.Int32 a1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.String a2 = LuaInterface.ToLua.CheckString(L, 2);
            System.String a3 = LuaInterface.ToLua.CheckString(L, 3);
            System.String a4 = LuaInterface.ToLua.CheckString(L, 4);
            // The fifth argument is read as a byte array, raising a Lua error if it has the wrong
            // type.
            System.Byte[] a5 = LuaInterface.ToLua.CheckByteBuffer(L, 5);
            WxSdkHelper.UrlShare(a1, a2, a3, a4, a5);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int TextShare(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            System.Int32 a1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.String a2 = LuaInterface.ToLua.CheckString(L, 2);
            System.String a3 = LuaInterface.ToLua.CheckString(L, 3);
            WxSdkHelper.TextShare(a1, a2, a3);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ShowVideo(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            // The single numeric argument is truncated to Int32 before it reaches ShowVideo.
            System.Int32 a1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            WxSdkHelper.ShowVideo(a1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetPhoneNumber(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 0);
            System.String o = WxSdkHelper.GetPhoneNumber();
            LuaInterface.LuaDLL.lua_pushstring(L, o);
            // The phone number string is pushed as the one result Lua receives.
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int OnLogin(IntPtr L)
    {
        try
        {
            // OnLogin and OnLoginError are also exposed, so Lua can call them directly with one
            // string each.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.String a1 = LuaInterface.ToLua.CheckString(L, 1);
            WxSdkHelper.OnLogin(a1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int OnLoginError(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.String a1 = LuaInterface.ToLua.CheckString(L, 1);
            WxSdkHelper.OnLoginError(a1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int OnJavaVideoMsg(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            // The numeric argument is truncated to Int32 before it is passed to OnJavaVideoMsg.
            System.Int32 a1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            WxSdkHelper.OnJavaVideoMsg(a1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}

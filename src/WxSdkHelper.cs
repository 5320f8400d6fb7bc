/*
 * Static bridge to the platform SDK. Requests for login, payment, sharing, video, opening a URL
 * and reading a stored value call static methods on one Android Java class through a lazily
 * created AndroidJavaClass. Login and video results arrive from SdkMsgRecver, are parsed here and
 * are forwarded to the Lua SDKManager through Util.CallMethod. Three native functions are also
 * bound through DllImport to __Internal.
 */
using System.Runtime.InteropServices;
using LitJson;
using LuaFramework;
using UnityEngine;

public class WxSdkHelper
{

    [DllImport("__Internal", EntryPoint = "_registerApp")]
    internal static extern void _registerApp(string appId);

    [DllImport("__Internal", EntryPoint = "_wechatLogin")]
    internal static extern void _wechatLogin(string msg);

    [DllImport("__Internal", EntryPoint = "_isWechatInstalled")]
    internal static extern bool _isWechatInstalled();

    public static void RegisterApp(string appId)
    {
    }

    /// <summary>
    /// ReqLogin is sent only when the Java side reports the app as installed; otherwise a message
    /// is logged and nothing else happens.
    /// </summary>
    public static void Login()
    {
        bool isInstalled = javaClass.CallStatic<bool>("IsWXAppInstalled"); 
        if(!isInstalled)
        {
            Debug.Log("需要安装微信客户端");
            return;
        }

        javaClass.CallStatic("ReqLogin");
    }

    public static void Pay(string partnerid, string prepayid, string packageValue, string noncestr,
        string timestamp, string sign)
    {
        javaClass.CallStatic("Pay", partnerid, prepayid, packageValue, noncestr, timestamp, sign);
    }

    public static void PicShare(int scene, string title, string desc, byte[] picData)
    {
        javaClass.CallStatic("SharePic", scene, title, desc, picData);
    }

    public static void OpenURL(string url)
    {
        javaClass.CallStatic("OpenUrl", url);
    }

    public static void UrlShare(int scene, string url, string title, string desc, byte[] thumbPicData)
    {
        // The thumbPicData argument is replaced by Util.GetBytesByRes() before it is passed to
        // Java.
        thumbPicData = Util.GetBytesByRes();
        Debug.LogError(url+"   "+desc+ "    "+thumbPicData);
        javaClass.CallStatic("ShareUrl", scene, url, title, desc, thumbPicData);
    }

    public static void TextShare(int scene, string title, string desc)
    {
        javaClass.CallStatic("ShareText", scene, title, desc);
    }

    public static void ShowVideo(int type)
    {
        javaClass.CallStatic("ShowVideo", type);
    }

    public static string GetPhoneNumber()
    {
        return javaClass.CallStatic<string>("U3D_GetValue");
    }

    public static void OnLogin(string jsonStr)
    {
        Debug.Log("授权回调:\n" + jsonStr);

        JsonData json = JsonMapper.ToObject(jsonStr);

        // Each field falls back to a literal string when absent. The result goes to the same Lua
        // handler that OnIosMsg uses, so both platforms finish login in one place.
        string access_token = JsonUtil.TryGetValue(json, "access_token", "token");
        string openid = JsonUtil.TryGetValue(json, "openid", "openid");
        string unionid = JsonUtil.TryGetValue(json, "unionid", "unionid");

        Util.CallMethod("SDKManager", "OnIosLogin", access_token, openid, unionid);
    }

    public static void OnLoginError(string jsonStr)
    {
        JsonData json = JsonMapper.ToObject(jsonStr);
        int errCode = JsonUtil.TryGetValue(json, "errCode", -999);

        // Only -2, -4 and -5 are logged; any other code, including the -999 fallback, passes
        // silently.
        switch (errCode)
        {
            case -2:
                Debug.Log("取消授权");
                break;
            case -4:
                Debug.Log("拒绝授权");
                break;
            case -5:
                Debug.Log("不支持授权");
                break;
        }
    }

    public static void OnJavaVideoMsg(int type)
    {
        Util.CallMethod("SDKManager", "OnJavaVideoMsg", type);
    }

    /// <summary>
    /// Created on first use and reused by every Java call after that.
    /// </summary>
    static AndroidJavaClass javaClass
    {
        get
        {
            if (null == s_javaClass)
            {
                s_javaClass = new AndroidJavaClass(jcalssName);
            }
            return s_javaClass;
        }
    }

    private static AndroidJavaClass s_javaClass;

    static readonly string jcalssName = "com.jaldelia.qjlxx.WXSdkHelper";
}

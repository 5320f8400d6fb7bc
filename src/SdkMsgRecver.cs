/*
 * Receives string messages from the native layer and routes them. OnJavaMsg parses JSON, switches
 * on its funcId against UnityFuncId and hands login results to WxSdkHelper. Video messages and iOS
 * login data go to Lua through WxSdkHelper or Util.CallMethod.
 */
using LitJson;
using LuaFramework;
using UnityEngine;

public class SdkMsgRecver : MonoBehaviour
{
    public void OnJavaVideoMsg(string type)
    {
        // int.Parse throws FormatException if type is not a number.
        WxSdkHelper.OnJavaVideoMsg(int.Parse(type));
    }
    public void OnJavaMsg(string jsonStr)
    {
        Debug.Log("OnJavaMsg:" + jsonStr);

        JsonData json = JsonMapper.ToObject(jsonStr);
        // The fallback -1 matches no case. Share and pay ids are accepted but do nothing.
        int funcId = JsonUtil.TryGetValue(json, "funcId", -1);

        switch (funcId)
        {
            case UnityFuncId.JAVA_LOG:
                {
                    string msg  = JsonUtil.TryGetValue(json, "msg", string.Empty);
                    Debug.Log("on java log: " + msg);
                    break;
                }
            case UnityFuncId.WX_LOGIN:
                WxSdkHelper.OnLogin(jsonStr);
                break;
            case UnityFuncId.WX_LOGIN_ERROR:
                WxSdkHelper.OnLoginError(jsonStr);
                break;
            case UnityFuncId.WX_SHARE:
                break;
            case UnityFuncId.WX_PAY:
                break;
        }
    }

    public void OnIosMsg(string access_token, string openid, string unionid)
    {
        Util.CallMethod("SDKManager", "OnIosLogin", access_token, openid, unionid);
    }

    public void LoginFail(string msg)
    {
        Debug.LogError(msg);
    }
}

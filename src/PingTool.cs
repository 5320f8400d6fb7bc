/*
 * Lazily created singleton MonoBehaviour that hosts coroutines. CheckPing runs PingConnect, which
 * polls a Unity Ping every 0.1 s and reports ping.time in milliseconds, or -1 on timeout, to the
 * callback once. GetDeviceGPS uses this object as the coroutine host for PhoneInfoTools.
 */
using System.Collections;
using UnityEngine;
using System.Net.Sockets;
using LuaInterface;
using System;

public class PingTool : MonoBehaviour
{
    static PingTool _instance = null;
    public static PingTool GetInstance()
    {
        return Instance;
    }

    public static PingTool Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject _goGameEngine = new GameObject("PingTool");
                _instance = _goGameEngine.AddComponent<PingTool>();
            }

            return _instance;
        }
    }

    public void CheckPing(string ip, Action<float> luaFunc)
    {
        StartCoroutine(PingConnect(ip, luaFunc));
        StopCoroutine(PingConnect(ip, luaFunc));
    }

    IEnumerator PingConnect(string ip, Action<float> luaFunc)
    {
        Ping ping = new Ping(ip);
        int nTime = 0;
        while (!ping.isDone)
        {
            yield return new WaitForSeconds(0.1f);
            // The timeout check fires when nTime reaches 21, after 22 waits of 0.1 s, about 2.2 s.
            if (nTime > 20)
            {
                nTime = 0;
                Debug.Log("连接失败 : " + ping.time);
                if (luaFunc != null)
                {
                    luaFunc(-1);
                    // Cleared after the call so the callback runs at most once.
                    luaFunc = null;
                }
                yield break;
            }
            nTime++;

        }
        if (ping.isDone)
        {
            if (luaFunc != null)
            {
                luaFunc(ping.time);
                luaFunc = null;
            }
            yield return ping.time;
        }

    }

    /// <summary>
    /// Gives the GPS coroutine this object as host, so it stops if this object is destroyed.
    /// </summary>
    public void GetDeviceGPS(Action<string, string> callback)
    {
        PhoneInfoTools.GetDeviceGPS(this, callback);
    }
}

/*
 * Static helpers that read device data on Android. Battery, Wi-Fi level, mobile signal and model
 * come from custom methods on the current Unity activity, which return '|'-separated strings. IMEI
 * and phone number come from the TelephonyManager, and GPS comes from Unity's location service in
 * a coroutine. GetJO fetches the activity once and caches it.
 */
using System;
using System.Collections;
using UnityEngine;


public class PhoneInfoTools
{
    /// <summary>
    /// Cached activity object, filled on the first GetJO call and reused afterwards.
    /// </summary>
    private static AndroidJavaObject jo = null;
    private static AndroidJavaObject GetJO()
    {
        if (jo == null)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        }
        return jo;
    }


    /// <summary>
    /// 
    /// GetBatteryData 获取电池电量 调用Android原生方法
    /// 返回当前电池电量 如 0.35 表示电池电量百分之35
    /// </summary>
    /// <returns></returns>
    public static float GetBatteryData()
    {
        AndroidJavaObject jo = GetJO();

        string chargingState = jo.Call<string>("GetBatteryData");
        string[] values = chargingState.Split('|');

        // Parses "current|capacity" and divides as float, so "35|100" gives 0.35; a malformed
        // string throws here.
        int currectValue = int.Parse(values[0]);
        float capacityValue = float.Parse(values[1]);
        float result = currectValue / capacityValue;

        Debug.Log("C#-------android GetBatteryData over-----------" + result);
        return result;
    }

    public static int GetWifiLevel()
    {
        //判断网络是否通
        if (Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            return -1;
        }

        AndroidJavaObject jo = GetJO();
        string resultData = jo.Call<string>("GetWifiLevel");
        string[] values = resultData.Split('|');
        int result = int.Parse(values[0]);
        Debug.Log("C#-------android GetWifiLevel over-----------" + result);
        return result;
    }

    public static int GetMobileDbm()
    {
        //判断网络是否通
        if (Application.internetReachability != NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            return -1;
        }

        AndroidJavaObject jo = GetJO();
        string resultData = jo.Call<string>("GetMobileDbm");
        string[] values = resultData.Split('|');
        int code = int.Parse(values[0]);
        int result = int.Parse(values[1]);
        return result;
    }

    /// <summary>
    /// 获取设备IMEI号
    /// </summary>
    /// <returns></returns>
    public static string GetDeviceIMEI()
    {
        string deviceIMEI = string.Empty;

        // Any Java-side exception is caught and the method returns an empty string; getImei is
        // called for slot 0.
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject telephonyManager = jo.Call<AndroidJavaObject>("getSystemService", "phone");
            if (string.IsNullOrEmpty(deviceIMEI))
            {
                deviceIMEI = telephonyManager.Call<string>("getImei", 0);
            }

        }
        catch (Exception)
        {

        }

        // A null from the Java call also becomes an empty string, so callers never get null.
        if (deviceIMEI == null)
        {
            deviceIMEI = string.Empty;
        }

        return deviceIMEI;
    }

    /// <summary>
    /// 获取设备型号
    /// </summary>
    /// <returns></returns>
    public static string GetDeviceModle()
    {
        string deviceModel = string.Empty;
        // Unlike the IMEI and phone-number calls, this has no try, so a Java exception propagates
        // to the caller.
        AndroidJavaObject jo = GetJO();
        deviceModel = jo.Call<string>("GetModel");

        if (deviceModel == null)
        {
            deviceModel = string.Empty;
        }

        return deviceModel;
    }

    /// <summary>
    /// 获取设备号码，手机卡必须插入手机中后才能正常获取数据。
    /// </summary>
    /// <returns></returns>
    public static string GetDevicePhoneNumber()
    {
        string devicePhoneNum = string.Empty;

        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject telephonyManager = jo.Call<AndroidJavaObject>("getSystemService", "phone");
            devicePhoneNum = telephonyManager.Call<string>("getLine1Number");
        }
        catch (Exception)
        {

        }

        if (devicePhoneNum == null)
        {
            devicePhoneNum = string.Empty;
        }

        return devicePhoneNum;
    }

    /// <summary>
    /// At most one GPS coroutine runs; these remember it and the behaviour that started it so the
    /// next request can stop it.
    /// </summary>
    static Coroutine _coroutineGPS = null;
    static MonoBehaviour _coroBehaviour = null;

    /// <summary>
    /// Stops any running GPS request on its original behaviour, then starts a new one on the given
    /// behaviour.
    /// </summary>
    public static void GetDeviceGPS(MonoBehaviour behaviour, Action<string, string> callback)
    {
        if (_coroutineGPS != null && _coroBehaviour != null)
        {
            _coroBehaviour.StopCoroutine(_coroutineGPS);
            _coroutineGPS = null;
            _coroBehaviour = null;
        }

        _coroBehaviour = behaviour;
        _coroutineGPS = behaviour.StartCoroutine(StartGPS(callback));
    }

    /// <summary>
    /// Calls back with latitude and longitude as strings, or with two empty strings when location
    /// is disabled, initialization times out, or the service fails.
    /// </summary>
    static IEnumerator StartGPS(Action<string, string> callback)
    {
        string gpsMessage = string.Empty;
        // 先查看GPS功能是否启动
        if (!Input.location.isEnabledByUser)
        {
            gpsMessage = "isEnabledByUser value is:" + Input.location.isEnabledByUser.ToString() + " Please turn on the GPS";
            Debug.Log(gpsMessage);

            callback?.Invoke(string.Empty, string.Empty);
            yield break;
        }
        // Requests 10 m accuracy and a 10 m update distance.
        Input.location.Start(10f, 10f);
        // Allows up to 20 one-second waits while the service is still initializing.
        int maxWait = 20;
        while (Input.location.status == LocationServiceStatus.Initializing && maxWait > 0)
        {
            yield return new WaitForSeconds(1f);
            maxWait--;
        }
        if (maxWait < 1)
        {
            Input.location.Stop();
            gpsMessage = "Init GPS service time out";
            Debug.Log(gpsMessage);

            callback?.Invoke(string.Empty, string.Empty);
            yield break;
        }
        if (Input.location.status == LocationServiceStatus.Failed)
        {
            Input.location.Stop();
            gpsMessage = "Unable to determine device location";
            Debug.Log(gpsMessage);

            callback?.Invoke(string.Empty, string.Empty);
            yield break;
        }
        else
        {
            gpsMessage = "N:" + Input.location.lastData.latitude + " E:" + Input.location.lastData.longitude;
            gpsMessage += " Time:" + Input.location.lastData.timestamp;
            Debug.Log(gpsMessage);
            callback?.Invoke(Input.location.lastData.latitude.ToString(), Input.location.lastData.longitude.ToString());
            // Stops the service after the one reading is delivered.
            Input.location.Stop();
        }
    }
}

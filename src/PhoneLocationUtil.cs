/*
 * Gets the device's GPS position and turns it into an address through an AMap reverse-geocode web
 * request, reporting through a callback string of the form "state|payload". GetPhoneLocation
 * starts a coroutine that checks the user's location setting, starts the location service, polls
 * once a second for up to 20 seconds, then formats "longitude,latitude" and passes it to
 * GetLocationByLngLat, which runs the HTTP GET in a second coroutine. Failures send only the
 * numeric state and the separator, and success appends the response body. Instance is set in
 * Start, so it is null before this component's first frame.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;
using System.Collections;
using System.Globalization;

/// <summary>
/// 手机定位信息获取
/// </summary>
public class PhoneLocationUtil : MonoBehaviour {
	public static PhoneLocationUtil Instance = null;          //单例对象
	
	/// <summary>
	/// Sent as the key query parameter of each reverse-geocode request.
	/// </summary>
	private const string key = "YOUR_AMAP_KEY";

	/// <summary>
	/// 定位状态
	/// </summary>
	private enum PhoneLocationState {
		/// <summary>
		/// Each value is cast to int and put before the separator, so success arrives as "1|"
		/// followed by the response text.
		/// </summary>
		Success = 1,                    //定位成功
		GpsNotOpen = 2,                 //GPS未开启
		TimeOut = 3,                    //定位超时
		Error = 4,						//定位错误：手机信息获取失败
	}
	//连接两端的定位信息的分割字符串
	private string slicingString = "|"; 

	private void Start() {
		Instance = this;
	}

	/// <summary>
	/// 获取手机定位信息
	/// </summary>
	/// <param name="callback">定位状态 | 定位信息</param> 
	public void GetPhoneLocation(Action<string> callback = null) {
		StartCoroutine(StartLocation(callback));
	}

	private IEnumerator StartLocation(Action<string> callback) {

		// When location is off in the device settings, reports "2|" at once without starting the
		// service.
		if (!Input.location.isEnabledByUser) {
			if(callback != null){
				callback((int)PhoneLocationState.GpsNotOpen + slicingString);
			}
			yield break;
		}

		//开启Gps
		Input.location.Start ();

		int maxWait = 20;

		// Loops at most 20 times, so initialization gets about 20 seconds.
		while (Input.location.status == LocationServiceStatus.Initializing && maxWait > 0) {
			yield return new WaitForSeconds(1);
			maxWait--;
		}

		// maxWait reaches zero only after all 20 waits, and that case is reported as "3|".
		if (maxWait < 1) {
			print ("Timed out");
			Input.location.Stop ();
			if(callback != null){
				callback((int)PhoneLocationState.TimeOut + slicingString);
			}
			yield break;
		}

		if (Input.location.status == LocationServiceStatus.Failed) {
			print ("Unable to determine device location");
			Input.location.Stop ();
			if(callback != null){
				callback((int)PhoneLocationState.Error + slicingString);
			}
			yield break;
			
		} else {
			print ("Location: " + Input.location.lastData.latitude + " " + Input.location.lastData.longitude + " " + Input.location.lastData.altitude + " " + Input.location.lastData.horizontalAccuracy + " " + Input.location.lastData.timestamp);
			// InvariantCulture keeps the decimal point a dot, so the comma stays the only
			// separator, with longitude first.
			string LngLatStr = Input.location.lastData.longitude.ToString(CultureInfo.InvariantCulture) + "," + Input.location.lastData.latitude.ToString(CultureInfo.InvariantCulture);
			Debug.Log("GPS定位信息：" + LngLatStr);

			GetLocationByLngLat(LngLatStr, callback);
		}

		// Runs right after the request coroutine has been started; the request continues on its
		// own and calls back later.
		Input.location.Stop ();
	}


	/// <summary>
	/// 获得定位信息 —— 通过经纬度获取地址信息
	/// </summary>
	/// <param name="LngLatStr">经度,纬度</param>
	/// <param name="timeout">过期时间</param>
	public void GetLocationByLngLat(string LngLatStr, Action<string> callback = null, int timeout = 10000) {

		// Puts the key and the "longitude,latitude" pair into the query string.
		string url = string.Format("https://restapi.amap.com/v3/geocode/regeo?key={0}&location={1}", key, LngLatStr);

		StartCoroutine(RealGet(url, callback));
	}
		

	//异步获取数据
	private IEnumerator RealGet(string url, Action<string> callback = null) {

		UnityWebRequest webRequest = UnityWebRequest.Get(url);

		yield return webRequest.SendWebRequest();

		// Either an HTTP error status or a network failure sends "4|" with no payload.
		if (webRequest.isHttpError || webRequest.isNetworkError) {
			Debug.LogError(webRequest.error);

			if(callback != null){
				callback((int)PhoneLocationState.Error + slicingString);
			}
		}else {
			
			Debug.LogWarning(webRequest.downloadHandler.text);

			if(callback != null){
				callback((int)PhoneLocationState.Success + slicingString + webRequest.downloadHandler.text);
			}
		}

		// Disposed only after the callback has read the downloaded text.
		webRequest.Dispose();
	}
}

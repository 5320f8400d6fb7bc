/*
 * HTTP helpers that either run requests as Unity coroutines on a caller-supplied MonoBehaviour or
 * block the calling thread until a reply arrives. HttpGM builds a form in which a few fields are
 * sent in clear beside an RSA-encrypted JSON payload, and it retries failed posts by chaining new
 * coroutines. HttpLogClient.LogPost and HttpLoginClient.SDKPost block on HttpWebRequest and return
 * the response body. LoginPost does not return the reply; it hands the reply bytes to
 * NetworkManager under a protocol code. Field sets and body encoding come from LoginModel, and
 * HttpLogClient also reads the key string held by HttpGM.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using UnityEngine;
using UnityEngine.Networking;
using LuaFramework;

using System.Security.Cryptography.X509Certificates;

public class HttpGM
{
    /// <summary>
    /// Created once when the type is first used and sent as tid by GMPost and
    /// LoginModel.GetClientInfo, so it stays fixed for the process while GMPost's uuid field is new
    /// on each call.
    /// </summary>
    public static string gameTID = Util.GetUUID();
    /// <summary>
    /// PEM public key passed to Util's RSA helpers; HttpLogClient reads it too, which the internal
    /// access allows.
    /// </summary>
    internal static string rsaString = "-----BEGIN PUBLIC KEY-----\r\nMIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQC3zc4PIoSTUfjff3ZDa35LAtQu\r\n7ceqGBeWapXXXupYfPZ5idUZVX2IXn1PQLn0+d2hk1NItcCsR/FXjjg8Y48iWEjB\r\nLmJM/eVset3ozwnySgcXgu5Gn3l5qeJg4D70DeaEe+OzM0nrcJW6RttNDLVCcAvc\r\niBiBeHdKxkycKfi3lQIDAQAB\r\n-----END PUBLIC KEY-----\r\n";

    /// <summary>
    /// GM 使用的Get
    /// </summary>
    public static void GMGet(MonoBehaviour behaviour, string url, Action<string> action)
    {
        // Returns at once; the result reaches action later from the coroutine, which stops if
        // behaviour is destroyed or deactivated.
        behaviour.StartCoroutine(RealGMGet(behaviour, url, action));
    }

    static IEnumerator RealGMGet(MonoBehaviour behaviour, string url, Action<string> action)
    {
        using (UnityWebRequest request = UnityWebRequest.Get(url))
        {
            yield return request.SendWebRequest();
            // On an HTTP or network error only the error text is printed and action is not
            // invoked, so the caller gets no callback for a failed request.
            if (request.isHttpError || request.isNetworkError)
            {
                MonoBehaviour.print(request.error);
            }
            else
            {
                if (action != null)
                {
                    action(request.downloadHandler.text);
                }
            }
        }
    }
   
    /// <summary>
    /// GM 使用的POST
    /// </summary>
    public static void GMPost(MonoBehaviour behaviour, string url, int gssid, string ltype, int appid, string imei, string device, int pid, int channel, int platform, long guid, long charid, string role, string token, Dictionary<string, string> info, Action<string> action)
    {

        // Only gssid, uuid, ltype, t and isset travel in clear; every other value goes into the
        // encrypted data field built below.
        WWWForm wwwForm = new WWWForm();
        wwwForm.AddField("gssid", gssid.ToString());
        wwwForm.AddField("uuid", Util.GetUUID());
        wwwForm.AddField("ltype", ltype);

        wwwForm.AddField("t", Util.GetTimeStamp());
        wwwForm.AddField("isset", "v1");

        Dictionary<string, string> dataDic = new Dictionary<string, string>();
        dataDic["guid"] = guid.ToString();
        dataDic["charid"] = charid.ToString();
        dataDic["role"] = role;
        dataDic["token"] = token;
        dataDic.Add("tid", gameTID);
        dataDic.Add("appid", appid.ToString());
        dataDic.Add("imei", imei);
        dataDic.Add("device", device);
        dataDic.Add("version", Application.version);
        dataDic.Add("pid", pid.ToString());
        dataDic.Add("channel", channel.ToString());
        dataDic.Add("platform", platform.ToString());
        dataDic.Add("clientType", "2");
        dataDic.Add("package", Application.identifier);
        dataDic.Add("timeclinet", Util.GetTimeStamp());
		dataDic.Add("deviceId", SystemInfo.deviceUniqueIdentifier);

        // Entries in info overwrite fixed keys through the indexer, so an info entry for token
        // replaces the token argument instead of throwing.
        if(info != null)
        {
            foreach (KeyValuePair<string, string> kv in info)
            {
                dataDic[kv.Key] = kv.Value;
            }
        }
        
        string data = string.Empty;
        // An encoding failure is written to the console and rethrown, so no request is started.
        try
        {
            data = XUPorterJSON.MiniJSON.jsonEncode(dataDic);
        }
        catch (Exception _ex)
        {
            Console.WriteLine(_ex);
            throw;
        }
        string rsaEncryData = Util.GetRSAEnctrptBig(rsaString, data);
        wwwForm.AddField("data", rsaEncryData);

        behaviour.StartCoroutine(RealGMPost(url, wwwForm, action, behaviour, 0));
    }

    /// <summary>
    /// retryCount counts earlier attempts; the first call passes 0.
    /// </summary>
    static IEnumerator RealGMPost(string url, WWWForm wwwForm, Action<string> action, MonoBehaviour behaviour,int retryCount)
    {
        using (UnityWebRequest request = UnityWebRequest.Post(url, wwwForm))
        {
            yield return request.SendWebRequest();
            // Failed attempts with retryCount 0 through 3 each start a new coroutine with the same
            // form, so up to five requests go out; if the fifth fails, the else branch still hands
            // its downloadHandler text to action.
            if (retryCount <= 3 && (request.isHttpError || request.isNetworkError))
            {
                MonoBehaviour.print(request.error);
                // The using block disposes this request after the new coroutine is started, so
                // each attempt builds its own UnityWebRequest from the shared form.
                behaviour.StartCoroutine(RealGMPost(url, wwwForm, action, behaviour, retryCount + 1)); 
            }
            else
            {
                if (action != null)
                {
                    action(request.downloadHandler.text);
                }
            }
        }
    }
}

public class HttpLogClient
{
    /// <summary>
    /// Blocks the calling thread until the server answers, then returns the body read as UTF-8;
    /// exceptions from GetRequestStream or GetResponse, including WebException for error statuses,
    /// reach the caller.
    /// </summary>
    public static string LogPost(string url, string gssid, string uuid, string itype, string t, string content)
    {
        Debug.LogWarning("-----post url-----" + url);
        Dictionary<string, string> dicData = new Dictionary<string, string>();
        dicData.Add("gssid", gssid);
        dicData.Add("uuid", uuid);
        dicData.Add("itype", itype);
        dicData.Add("t", t);

        // Unlike GMPost, content is encrypted with GetRSAEnctrpt rather than GetRSAEnctrptBig.
        dicData.Add("data", Util.GetRSAEnctrpt(HttpGM.rsaString, content));

        string result = string.Empty;

        if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
        {
            // ServerCertificateValidationCallback is process-wide, so this assignment applies to
            // every later HttpWebRequest in the process, not only this one.
            ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
        }

        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
        request.Method = "POST";
        request.ContentType = "application/x-www-form-urlencoded";
        // GetPostContentString percent-escapes every value except seed_id, and ContentLength is
        // taken from the UTF-8 bytes rather than the string length, so multi-byte characters are
        // counted.
        string data = LoginModel.GetPostContentString(dicData);
        byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(data);
        request.ContentLength = byteArray.Length;

        using (Stream reqStream = request.GetRequestStream())
        {
            reqStream.Write(byteArray, 0, byteArray.Length);
            reqStream.Close();
        }

        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
        Stream stream = response.GetResponseStream();
        using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8))
        {
            result = reader.ReadToEnd();
        }

        return result;
    }

    private static bool CheckValidationResult(System.Object sender, X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
    {
        // Accepts a certificate only when the platform reported no SSL policy errors.
        return errors == System.Net.Security.SslPolicyErrors.None;
    }
}

public class HttpLoginClient
{
	public static string LoginGet(int getType, string acount, int pid, int language, string seed_id = null, string password = null, string vcode = null)
	{
		return null;
	}

	/// <summary>
	/// Returns null when the network is reported unavailable (after showing a dialog) or when
	/// getType names no LoginType; otherwise it starts AsyncLoginPost and returns the empty string
	/// at once, and the reply arrives later through NetworkManager under protocal.
	/// </summary>
	public static string LoginPost(MonoBehaviour behaviour, int protocal, string baseUrl, int getType, string acount, int pid, int language, string seed_id = null, string password = null, string vcode = null)
	{
		if (Util.NetAvailable == false)
		{
			Util.CallMethod("PopDialogCtrl", "ShowDialog", "net_not_avaliable",true);
			return null;
		}
			
		string url = LoginModel.SplicingURL(baseUrl, getType);
		if (url == null)
		{
			return null;
		}
		Debug.LogWarning("-----post url-----" + url);	
        // Not checked for null: SplicingContent returns null only for an undefined getType, which
        // SplicingURL has already turned away above.
        Dictionary<string, string> dicData = LoginModel.SplicingContent(getType, acount, pid, language, seed_id, password, vcode);


        string result = string.Empty;

		if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
		{
    		ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
		}

		WWWForm wwwForm = LoginModel.GetPostContent(dicData);
	    behaviour.StartCoroutine(AsyncLoginPost(url, protocal, wwwForm));
		return result;
	}

    private static bool CheckValidationResult(System.Object sender, X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
    {
        return errors == System.Net.Security.SslPolicyErrors.None;
    }

    private static IEnumerator AsyncLoginPost(string url,int protocal, WWWForm content)
    {
        using (UnityWebRequest request = UnityWebRequest.Post(url, content))
        {
            request.downloadHandler = new DownloadHandlerBuffer();
            yield return request.SendWebRequest();
            if (request.isHttpError || request.isNetworkError)
            {
                Debug.LogError(request.error);
                // On failure nothing is queued under protocal; NetLoadingManager is notified
                // instead, with a null argument.
                NetLoadingManager.Instance.PostError(null);
            }
            else
            {
                byte[] data = request.downloadHandler.data;
                // The reply is framed as a 16-bit length followed by the raw bytes, then queued as
                // a ByteBuffer for the protocol handler.
                HttpByteBuffer buffer = new HttpByteBuffer();
                // The ushort cast keeps only the low 16 bits, so a 70000-byte body would be
                // prefixed with 4464.
                buffer.WriteShort((ushort)data.Length);
                buffer.WriteBytes(data);
                byte[] sendData = buffer.ToBytes();
                buffer.Close();
                ByteBuffer bb = new ByteBuffer(sendData);
                NetworkManager.AddEvent(protocal, bb);
            }
        }
    }

    /// <summary>
    /// Works like HttpLogClient.LogPost: it blocks until the response arrives, returns its UTF-8
    /// body and lets request exceptions propagate, returning null only when the network is
    /// unavailable; baseUrl is used as given, with the payload built by LoginModel.SDKContent.
    /// </summary>
    public static string SDKPost(string baseUrl, string itemID, long guid, long charid, int pid, int language, string gateway, int amount = 0, int pay_amount = 0, string dataString = "")
    {
        if (Util.NetAvailable == false)
        {
            Util.CallMethod("PopDialogCtrl", "ShowDialog", "net_not_avaliable", true);
            return null;
        }

        string url = baseUrl;
        Debug.LogWarning("-----post url-----" + url);
        Dictionary<string, string> dicData = LoginModel.SDKContent(itemID, guid, charid, pid, language, gateway, amount, pay_amount, dataString);
        
        string result = string.Empty;

        if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
        {
            ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
        }

        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
        request.Method = "POST";
        request.ContentType = "application/x-www-form-urlencoded";

        string data = LoginModel.GetPostContentString(dicData);
        byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(data);
        request.ContentLength = byteArray.Length;

        using (Stream reqStream = request.GetRequestStream())
        {
            reqStream.Write(byteArray, 0, byteArray.Length);
            reqStream.Close();
        }

        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
        Stream stream = response.GetResponseStream();
        using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8))
        {
            result = reader.ReadToEnd();
        }

        return result;
    }
}

/*
 * Builds the form fields, URLs and encrypted client-info blobs that the HTTP clients send for
 * login, registration and payment requests. Session values such as pid and token live in static
 * fields, set by the setters and by SplicingContent or SDKContent. GetClientInfo reads those
 * fields, so a token must be stored before later requests can carry it. Payloads are JSON-encoded,
 * RSA-encrypted with a fixed public key and sent beside clear fields such as gssid, lang and t.
 * The class also creates anonymous credentials and persists them in PlayerPrefs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LuaFramework;

public static class LoginModel 
{
	/// <summary>
	/// Member names are sent as the lang value; an undefined language number falls back to zh.
	/// </summary>
	private enum LanguageType
	{
		zh = 1,
		big5 = 2,
		en = 3,
	}

	/// <summary>
	/// Each member name doubles as the URL suffix chosen by SplicingURL, so renaming a member
	/// changes the endpoint requested.
	/// </summary>
	private enum LoginType
	{
		getseed = 1,
		auth = 2,
		checkpassport = 3,
		sendregcode = 4,
		checkregcode = 5,
		register = 6,
		trdauth = 7,
	}

	/// <summary>
	/// Numbers are what goes out as pid; Phone triggers the +86_ account prefix in SplicingContent,
	/// and GetPIDWithAccount chooses among String, Mail and Phone.
	/// </summary>
	private enum PidType
	{
		String = 1, //String account

		Anonymous = 2,
		Mail = 3,
		Phone = 4,

        WeChat = 5,
        QQ = 6,
        Sina = 7,

        Facebook = 21,
	}

	/// <summary>
	/// PlayerPrefs keys under which SetAnonymouseACount stores the anonymous account and its
	/// encrypted password.
	/// </summary>
	private static string ANONYMOUS_COUNT = "ANONYMOUS_COUNT";
	private static string ANONYMOUS_PASSWORD = "ANONYMOUS_PASSWORD";

	/// <summary>
	/// Session state shared by the static methods; the shown code keeps these values only in
	/// memory.
	/// </summary>
	public static string seed_id = string.Empty;
    public static string sign_type = string.Empty;
    public static string seed = string.Empty;
    public static string token = string.Empty;
    /// <summary>
    /// Sent as the gssid field by SplicingContent for every login type except checkpassport, and by
    /// SDKContent.
    /// </summary>
    public static string gssid = "20098";
    public static int guid = 0;
    public static int puid = 0;
    /// <summary>
    /// Overwritten by SplicingContent and SDKContent as well as SetPID, and read by GetClientInfo.
    /// </summary>
    public static int pid = 0;
    public static string pname = string.Empty;



    /// <summary>
    /// Public key used by GetClientInfo and SDKContent; HttpGM holds its own key string for its
    /// requests.
    /// </summary>
    private static string rsaString = "-----BEGIN PUBLIC KEY-----\r\nMIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQC3zc4PIoSTUfjff3ZDa35LAtQu\r\n7ceqGBeWapXXXupYfPZ5idUZVX2IXn1PQLn0+d2hk1NItcCsR/FXjjg8Y48iWEjB\r\nLmJM/eVset3ozwnySgcXgu5Gn3l5qeJg4D70DeaEe+OzM0nrcJW6RttNDLVCcAvc\r\niBiBeHdKxkycKfi3lQIDAQAB\r\n-----END PUBLIC KEY-----\r\n";


    public static void SetPID(int pid)
    {
        LoginModel.pid = pid;
    }

    public static void SetSeedId(string seed_id)
    {
        LoginModel.seed_id = seed_id;
    }
    public static void SetSignType(string signType)
    {
        sign_type = signType;
    }

    public static void SetSeed(string seed)
    {
        LoginModel.seed = seed;
    }

    public static void SetGuid(int guid)
    {
        LoginModel.guid = guid;
    }

    public static void SetToken(string token)
    {
        LoginModel.token = token;
    }

    public static void SetPName(string pname)
    {
        LoginModel.pname = pname;
    }

    public static void SetPuid(int uid)
    {
        puid = uid;
    }


    /// <summary>
    /// 获取当前登录类型组合后的URL
    /// </summary>
    public static string SplicingURL(string baseUri, int getType)
    {
        // An undefined getType returns null, which LoginPost takes as a reason to send nothing;
        // for example, baseUri "login/" with getType 7 gives "login/trdauth".
        if (Enum.IsDefined(typeof(LoginType), getType) == false)
        {
            return null;
        }

        LoginType typeGet = (LoginType)getType;        
        return baseUri + typeGet.ToString();
    }

    /// <summary>
    /// 拼装HTTP Post 内容
    /// </summary>
    public static Dictionary<string, string> SplicingContent(int getType, string acount, int pid, int language, string seed_id = null, string password = null, string vcode = null)
    {
        if (Enum.IsDefined(typeof(LoginType), getType) == false)
        {
            return null;
        }

        // A language of 9, for example, is not defined, so lang becomes "zh".
        if(Enum.IsDefined(typeof(LanguageType), language) == false)
        {
            language = (int)LanguageType.zh;
        }

        LanguageType languageType = (LanguageType)language;
        LoginType typeGet = (LoginType)getType;
        Dictionary<string, string> dicData = new Dictionary<string, string>();

        LoginModel.pid = pid;
        dicData.Add("pid", pid.ToString());

        PidType pidType = (PidType)pid;

        // Only Phone (4) alters the account: passport "123" is sent as "+86_123".
        if (pidType == PidType.Phone)
        {
            acount = "+86_" + acount;
        }

        dicData.Add("passport", acount);

        // seed_id, password and vcode are added as given, including null; a null value for any key
        // except seed_id later makes the escaping in GetPostContent or GetPostContentString throw
        // ArgumentNullException, so callers must supply the fields their type needs.
        switch (typeGet)
        {
            case LoginType.getseed:
                {
                    dicData.Add("gssid", gssid);
                }
                break;
            case LoginType.auth:
                {
                    dicData.Add("gssid", gssid);
                    dicData.Add("seed_id", seed_id);
                    dicData.Add("password", password);
                }
                break;
            case LoginType.trdauth:
                {
                    dicData.Add("gssid", gssid);
                    dicData.Add("code", vcode);
                }
                break;
            // checkpassport adds no gssid; the request carries only pid, passport and the common
            // fields.
            case LoginType.checkpassport:
                {
                   
                }
                break;
            case LoginType.sendregcode:
                {
                    dicData.Add("gssid", gssid);

                }
                break;
            case LoginType.checkregcode:
                {
                    dicData.Add("gssid", gssid);
                    dicData.Add("vcode", vcode);

                }
                break;
            case LoginType.register:
                {
                    dicData.Add("gssid", gssid);
                    dicData.Add("seed_id", seed_id);
                    dicData.Add("password", password);
                    dicData.Add("vcode", vcode);


                }
                break;
            // Not reached: getType was checked against LoginType above and every member has a
            // case.
            default:
                {
                  
                }
                break;
        }

        dicData.Add("lang", languageType.ToString());
        dicData.Add("t", Util.GetTimeStamp());
        dicData.Add("clientinfo", GetClientInfo());

        return dicData;
    }

    /// <summary>
    /// Unlike SplicingContent, the item fields go into an encrypted JSON data field, and only
    /// gssid, lang, t and clientinfo travel in clear; the static pid is overwritten as well.
    /// </summary>
    public static Dictionary<string, string> SDKContent(string itemID, long guid, long charid, int pid, int language, string gateway, int amount = 0, int pay_amount = 0, string dataString = "")
    {
        if (Enum.IsDefined(typeof(LanguageType), language) == false)
        {
            language = (int)LanguageType.zh;
        }

        LanguageType languageType = (LanguageType)language;
        Dictionary<string, string> dicData = new Dictionary<string, string>();

        LoginModel.pid = pid;

        Dictionary<string, string> dataDic = new Dictionary<string, string>();
        dataDic.Add("pid", LoginModel.pid.ToString());
        dataDic.Add("gateway", gateway);
        dataDic.Add("guid", guid.ToString());
        dataDic.Add("charid", charid.ToString());
        dataDic.Add("itemid", itemID);
        dataDic.Add("amount", amount.ToString());
        dataDic.Add("pay_amount", pay_amount.ToString());
        dataDic.Add("code", dataString);
        
        string data = string.Empty;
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


        dicData.Add("data", rsaEncryData);
        dicData.Add("gssid", gssid);
        dicData.Add("lang", languageType.ToString());
        dicData.Add("t", Util.GetTimeStamp());
        dicData.Add("clientinfo", GetClientInfo());

        return dicData;
    }

    /// <summary>
    /// The WWWForm receives the raw values; the escaping and password masking below only shape the
    /// log line.
    /// </summary>
    public static WWWForm GetPostContent(Dictionary<string, string> dic)
    {
        System.Text.StringBuilder buffer = new System.Text.StringBuilder();

        WWWForm form = new WWWForm();

        int count = 0;
        foreach (KeyValuePair<string, string> kvp in dic)
        {
            if (count > 0)
            {
                buffer.Append("&");
            }

            string key = kvp.Key;
            string value = kvp.Value;
            
            // Escaping a null value throws ArgumentNullException before the field is added;
            // seed_id is exempt from escaping.
            if (key.Equals("seed_id") == false)
            {
                value = System.Uri.EscapeDataString(value);
            }
            form.AddField(kvp.Key, kvp.Value);

            if (key.Equals("password"))
            {
                value = "***";
            }

            buffer.AppendFormat("{0}={1}", key, value);
            count++;
        }

        Debug.LogWarning("------Post Content -------- " + buffer.ToString() );
        return form;
    }

    /// <summary>
    /// Joins the pairs as key=value with &amp; between them, in dictionary enumeration order,
    /// escaping every value except seed_id; pid 3 and passport "a b" give
    /// "pid=3&amp;passport=a%20b".
    /// </summary>
    public static string GetPostContentString(Dictionary<string, string> dic)
    {
        System.Text.StringBuilder buffer = new System.Text.StringBuilder();

        int count = 0;
        foreach (KeyValuePair<string, string> kvp in dic)
        {
            if (count > 0)
            {
                buffer.Append("&");
            }

            string key = kvp.Key;
            string value = kvp.Value;

            if (key.Equals("seed_id") == false)
            {
                value = System.Uri.EscapeDataString(value);
            }

            buffer.AppendFormat("{0}={1}", key, value);
            count++;
        }

        Debug.LogWarning("------Post Content -------- " + buffer.ToString());
        return buffer.ToString();
    }

    /// <summary>
    /// Packs device and session identifiers into JSON and returns it RSA-encrypted; appid is fixed
    /// at 2, and pid and token come from the static fields, so their values at call time are what
    /// get sent.
    /// </summary>
    public static string GetClientInfo()
    {
        Dictionary<string, string> dataDic = new Dictionary<string, string>();
        dataDic.Add("tid", HttpGM.gameTID);
        dataDic.Add("appid", 2.ToString());
        dataDic.Add("imei", PhoneInfoTools.GetDeviceIMEI());
        dataDic.Add("device", PhoneInfoTools.GetDeviceModle());
        dataDic.Add("version", Application.version);
        dataDic.Add("pid", pid.ToString());
        dataDic.Add("channel", ((int)GMDefine.channel).ToString());
        dataDic.Add("platform", ((int)GMDefine.platform).ToString());
        dataDic.Add("package", Application.identifier);
        dataDic.Add("telephone", PhoneInfoTools.GetDevicePhoneNumber());
        dataDic.Add("token", token);

        string data = string.Empty;
        try
        {
            data = XUPorterJSON.MiniJSON.jsonEncode(dataDic);
        }
        catch (Exception _ex)
        {
            Console.WriteLine(_ex);
            throw;
        }

        return Util.GetRSAEnctrptBig(rsaString, data);
    }

    /// <summary>
    /// Returns the stored anonymous account, or the device identifier when none is stored; this
    /// method does not save the fallback, SetAnonymouseACount does.
    /// </summary>
    public static string GetAnonymousAcount()
    {
        string account = PlayerPrefs.GetString(ANONYMOUS_COUNT, string.Empty);
        if (account.Length <= 0)
        {
            account = GetAcount();
        }

        Debug.LogWarning("GetAnonymousAcount--------->>>>> " + account);
        return account;
    }

    public static int GetPIDWithAccount(string account)
    {
        // Mail is tested before phone, so an account that passes both checks is reported as Mail
        // (3).
        if (Util.CheckMailFormat(account))
        {
            return (int)PidType.Mail;
        }
        else if (Util.CheckPhoneFormat(account))
        {
            return (int)PidType.Phone;
        }
        else
        {
            return (int)PidType.String;
        }
    }

    private static string GetAcount()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }

    /// <summary>
    /// Appends t and clientinfo directly after content with no separator, so content must be empty
    /// or end in &amp;: "a=1&amp;" becomes "a=1&amp;t=…&amp;clientinfo=…".
    /// </summary>
    public static string JoinCommonValue(string content)
    {
        string timeJoin = string.Format("{0}={1}", "t", Util.GetTimeStamp());
        // clientinfo is escaped here because the result is a raw form string, not a WWWForm.
        string joinKey = string.Format("{0}={1}", "clientinfo", System.Uri.EscapeDataString(GetClientInfo()));

        return content + timeJoin + "&" + joinKey;
    }

    public static string GetAnonymousPassword()
    {
        string password = GameSettingUtils.DecryptPassword(PlayerPrefs.GetString(ANONYMOUS_PASSWORD, string.Empty));
        if (password.Length <= 0)
        {
            // 8 lowercase hex digits from a cryptographic random source. They change between calls
            // until SetAnonymouseACount stores the result.
            byte[] random = new byte[4];
            using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rng.GetBytes(random);
            }
            password = System.BitConverter.ToString(random).Replace("-", string.Empty).ToLower();
        }

        Debug.LogWarning("GetAnonymousPassword");
        return password;
    }

    /// <summary>
    /// Persists both values so that GetAnonymousAcount and GetAnonymousPassword later return them
    /// instead of falling back or generating new ones; the password is stored encrypted through
    /// GameSettingUtils.
    /// </summary>
    public static void SetAnonymouseACount(string account, string password)
    {
        PlayerPrefs.SetString(ANONYMOUS_COUNT, account);
        PlayerPrefs.SetString(ANONYMOUS_PASSWORD, GameSettingUtils.EncryptPassword(password));
    }
}

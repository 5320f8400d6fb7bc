/*
 * Tests NetworkManager's HTTP requests (login, SDK, log, GM and protocol posts), the async image
 * downloader and the phone location helper against LocalWeb, an HTTP server this file runs on
 * loopback. Start reuses the socket tests' setup and adds Lua controller tables whose calls append
 * to the same got record. That way dialogs, tips, suspension notices and loading panel callbacks
 * show up in Got. Each test compares what LocalWeb recorded (request line and decoded form) with
 * what reached Lua or the C# callbacks. Two tests change process-wide state: network reachability,
 * the default proxy and the culture.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using Xunit;

// A small HTTP/1.1 server on 127.0.0.1 (port chosen at run time): records each request line and
// urlencoded form, answers with what `answer` gives for (request line, request number).
sealed class LocalWeb : IDisposable
{
    /// <summary>
    /// Port 0 lets the system pick a free port, and Url reads it back from the bound endpoint.
    /// </summary>
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    /// <summary>
    /// Called with the request line minus its HTTP version and a 1-based request number; it returns
    /// the status code and body.
    /// </summary>
    readonly Func<string, int, (int code, byte[] body)> answer;
    /// <summary>
    /// Slept on the serving thread after answer runs and before the reply is written, which makes
    /// the server slow.
    /// </summary>
    readonly int delayMs;
    /// <summary>
    /// Shared by concurrent Serve calls, so it only changes through Interlocked.Increment; the
    /// first request gets 1.
    /// </summary>
    int count;
    /// <summary>
    /// Filled on pool threads while tests read it, hence the concurrent queue. Entries follow the
    /// order in which requests were parsed.
    /// </summary>
    public readonly ConcurrentQueue<(string line, Dictionary<string, string> form)> Got = new ConcurrentQueue<(string, Dictionary<string, string>)>();

    public LocalWeb(Func<string, int, (int, byte[])> answer, int delayMs = 0)
    {
        this.answer = answer;
        this.delayMs = delayMs;
        // Listening starts before Accept runs, so Url is valid and connections queue as soon as
        // the constructor returns.
        listener.Start();
        Task.Run(Accept);
    }

    /// <summary>
    /// Text answers are encoded as UTF-8 and handed to the byte-array constructor.
    /// </summary>
    public LocalWeb(Func<string, int, (int, string)> answer, int delayMs = 0)
        : this((l, n) => { var a = answer(l, n); return (a.Item1, Encoding.UTF8.GetBytes(a.Item2)); }, delayMs) { }

    public string Url { get { return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/"; } }

    async Task Accept()
    {
        while (true)
        {
            TcpClient c;
            // Stopping the listener in Dispose makes the accept throw, which ends the loop.
            try { c = await listener.AcceptTcpClientAsync(); } catch { return; }
            // Each connection gets its own task, so a delayed reply does not hold up the next
            // request.
            _ = Task.Run(() => Serve(c));
        }
    }

    void Serve(TcpClient c)
    {
        using (c)
        {
            NetworkStream s = c.GetStream();
            // Headers are read one byte at a time up to the blank line, so no body byte is
            // consumed here.
            var head = new List<byte>();
            while (!Encoding.ASCII.GetString(head.ToArray()).EndsWith("\r\n\r\n")) head.Add((byte)s.ReadByte());
            string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split("\r\n");
            // Looks up a header name case-insensitively and returns the trimmed value of the first
            // match, or null.
            string Header(string name) => lines.Where(l => l.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase)).Select(l => l.Substring(name.Length + 1).Trim()).FirstOrDefault();
            // A client that sends Expect waits for 100 Continue before sending its body, so this
            // reply keeps it from stalling.
            if (Header("Expect") != null) s.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
            // No Content-Length means an empty body and an empty form.
            byte[] body = new byte[int.Parse(Header("Content-Length") ?? "0")];
            s.ReadExactly(body);
            // Each pair splits at its first '=' only, and a bare key gets an empty value. A
            // repeated key makes ToDictionary throw, so that request is neither recorded nor
            // answered.
            var form = Encoding.UTF8.GetString(body).Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2))
                .ToDictionary(p => WebUtility.UrlDecode(p[0]), p => WebUtility.UrlDecode(p.Length > 1 ? p[1] : ""));
            // 'POST /auth HTTP/1.1' becomes 'POST /auth', and a proxied request keeps its absolute
            // URL.
            string line = lines[0].Substring(0, lines[0].LastIndexOf(' '));
            // Each parsed request is logged before its reply is produced.
            Got.Enqueue((line, form));
            var (code, reply) = answer(line, Interlocked.Increment(ref count));
            Thread.Sleep(delayMs);
            // Every reply carries Content-Length and Connection: close, and the using block then
            // closes the socket. The reason phrase is fixed text.
            s.Write(Encoding.ASCII.GetBytes("HTTP/1.1 " + code + " X\r\nContent-Length: " + reply.Length + "\r\nConnection: close\r\n\r\n"));
            s.Write(reply);
        }
    }

    public void Dispose() { listener.Stop(); }
}

public class NetHttpTests
{
    /// <summary>
    /// call(name) logs the name plus each argument through tostring, joined by ':'. So
    /// ShowMessageTips('common_net_data_error') logs 'tips:common_net_data_error', while mark(name)
    /// logs only the name.
    /// </summary>
    const string CtrlLua = @"
local function call(name) return function(...) local t = {name} for _, v in ipairs({...}) do t[#t + 1] = tostring(v) end got[#got + 1] = table.concat(t, ':') end end
local function mark(name) return function() got[#got + 1] = name end end
PopDialogCtrl = { ShowDialog = call('dialog') }
ShowDialogCtrl = { ShowMessageTips = call('tips') }
PopSuspensionCtrl = { ShowSuspension = call('suspension') }
NetLoadingCtrl = { OnCreate = mark('create'), OnShow = mark('show'), OnHide = mark('hide') }
";

    static LuaManager Start() { return NetSocketTests.Start(CtrlLua); }
    static NetworkManager Net { get { return NetSocketTests.Net; } }
    static string Got(LuaManager lua, int count) { return NetSocketTests.Got(lua, count); }

    static string Keys(Dictionary<string, string> form) { return string.Join(" ", form.Keys); }

    // RSA PKCS#1 blocks of a 1024-bit key, in Base64.
    static bool IsRsa(string s) { int n = Convert.FromBase64String(s).Length; return n > 0 && n % 128 == 0; }

    /// <summary>
    /// Binds a free port and releases it at once, giving a URL whose port has no listener, so
    /// requests to it fail to connect.
    /// </summary>
    static string DeadUrl()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return "http://127.0.0.1:" + port + "/";
    }

    [Fact]
    public void LoginPostReplyReachesOnSocketFramed()
    {
        var lua = Start();
        using var web = new LocalWeb((line, n) => line.Contains("/bad/") ? (500, "no") : (200, "seed-42"));
        // The login post returns an empty string here. Its reply reaches Lua's OnSocket under the
        // id passed first, recorded as 'S77=seed-42'.
        Assert.Equal("", Net.SendLoginPost(77, web.Url, 2, "13800000000", 4, 9, "s1", "pw"));
        Assert.Equal("S77=seed-42", Got(lua, 1));
        var (line, form) = web.Got.Single();
        Assert.Equal("POST /auth", line);
        // The form keys arrive in this order, and the passport carries the '+86_' prefix before
        // the number.
        Assert.Equal("pid passport gssid seed_id password lang t clientinfo", Keys(form));
        Assert.Equal("4 +86_13800000000 20098 s1 pw zh", string.Join(" ", form["pid"], form["passport"], form["gssid"], form["seed_id"], form["password"], form["lang"]));
        Assert.True(IsRsa(form["clientinfo"]));

        // The third argument picks the route in these calls: 2 posted to auth, 1 posts to getseed,
        // and 8 returns null without sending anything. The count of two requests at the end
        // confirms this.
        Assert.Null(Net.SendLoginPost(77, web.Url, 8, "a", 1, 1));
        Net.SendLoginPost(77, web.Url + "bad/", 1, "a", 1, 1);
        // A 500 reply shows the common data error tip in Lua.
        Assert.Equal("tips:common_net_data_error", Got(lua, 1));
        Assert.Equal("POST /bad/getseed", web.Got.Last().line);
        Assert.Equal(2, web.Got.Count);
    }

    [Fact]
    public void SdkAndLogPostsReturnTheAnswer()
    {
        Start();
        using var web = new LocalWeb((line, n) => (200, "answer " + n));
        // The SDK post goes to the URL as given and returns the reply body. Its data and
        // clientinfo fields are RSA blocks.
        Assert.Equal("answer 1", Net.SendSDKPost(web.Url + "pay", "item7", 10, 20, 1, 3, "gw", 6, 5, "code"));
        var (line, form) = web.Got.Last();
        Assert.Equal("POST /pay data gssid lang t clientinfo en", line + " " + Keys(form) + " " + form["lang"]);
        Assert.True(IsRsa(form["data"]) && IsRsa(form["clientinfo"]));

        // The log post sends gssid, uuid, itype and t exactly as passed, and carries the log text
        // only inside the encrypted data.
        Assert.Equal("answer 2", Net.SendLogPost(web.Url + "log", "20098", "u-1", "3", "12345", "some log text"));
        (line, form) = web.Got.Last();
        Assert.Equal("POST /log gssid=20098 uuid=u-1 itype=3 t=12345", line + " " + string.Join(" ", form.Where(kv => kv.Key != "data").Select(kv => kv.Key + "=" + kv.Value)));
        Assert.True(IsRsa(form["data"]));

        string dead = DeadUrl();
        // Against a dead port, the SDK post returns an empty string while the log post throws.
        Assert.Equal("", Net.SendSDKPost(dead, "item7", 10, 20, 1, 3, "gw"));
        Assert.ThrowsAny<Exception>(() => Net.SendLogPost(dead, "1", "u", "3", "1", "x"));
    }

    [Fact]
    public void GmGetAndPostCallBackAndFailedPostIsRetried()
    {
        var lua = Start();
        using var web = new LocalWeb((line, n) => line.Contains("/down") ? (500, "down") : (200, "gm " + line));
        var texts = new List<string>();
        // GM callbacks arrive on their own schedule, so TestEnv.Until waits for each one.
        Net.HttpGMGet(web.Url + "q?x=1", s => texts.Add(s));
        TestEnv.Until(() => texts.Count == 1);
        var info = (LuaTable)TestEnv.Lua(lua, "return { role = 'r2', extra = 'e' }")[0];
        Net.HttpGMPost(web.Url + "gm", 20098, "login", 2, 1, 10, 20, "role", "tok", info, s => texts.Add(s));
        TestEnv.Until(() => texts.Count == 2);
        Assert.Equal(new[] { "gm GET /q?x=1", "gm POST /gm" }, texts);
        var form = web.Got.Last().form;
        Assert.Equal("gssid uuid ltype t isset data", Keys(form));
        // gssid and ltype come from the arguments as passed, isset is 'v1', and uuid parses as a
        // GUID.
        Assert.Equal("20098 login v1", form["gssid"] + " " + form["ltype"] + " " + form["isset"]);
        Assert.True(IsRsa(form["data"]) && Guid.TryParse(form["uuid"], out _));

        // A failed GET calls nothing back; a failed POST is sent five times, then calls back once.
        Net.HttpGMGet(web.Url + "down", s => texts.Add("get " + s));
        Net.HttpGMPost(web.Url + "down", 20098, "login", 2, 1, 10, 20, "role", "tok", info, s => texts.Add(s));
        // Waiting for the third text and then ten more frames leaves room for any stray GET
        // callback before counting. One GET plus five POSTs make six /down requests.
        TestEnv.Until(() => texts.Count == 3);
        Host.RunFrames(10);
        Assert.Equal("down", texts.Last());
        Assert.Equal(3, texts.Count);
        Assert.Equal(6, web.Got.Count(r => r.line.Contains("/down")));
    }

    [Fact]
    public void SendPostShowsNetLoadingWhileSlowAndReportsFailure()
    {
        var lua = Start();
        // The loading panel comes from a JSON bundle and is parented under the object tagged
        // PopCanvas.
        File.WriteAllText(Util.DataPath + "netloading.unity3d", "{\"NetLoadingPanel\": {\"name\": \"NetLoadingPanel\", \"components\": [\"UnityEngine.RectTransform\"]}}");
        var pop = new GameObject("PopCanvas") { tag = "PopCanvas" };
        using var web = new LocalWeb((line, n) => (200, "late"), 1500);
        int failed = 0;
        // A 1.5 s server delay keeps the request pending. The form carries uid, token and
        // protocalId as passed and the buffer as Base64, with bytes 1, 2, 3 giving 'AQID'.
        Net.SendPost(web.Url + "cmd", 99, 1234, 300, new LuaByteBuffer(new byte[] { 1, 2, 3 }), () => failed++);
        Host.RunFrames(10);
        // Got(lua, 0) returns at once and clears the record, so an empty result means the loading
        // panel had not been created after ten frames. Create and show follow later while the
        // reply is still pending, and hide comes before the reply reaches OnSocket.
        Assert.Equal("", Got(lua, 0));
        Assert.Equal("create show", Got(lua, 2));
        Transform panel = pop.transform.Find("NetLoadingPanel");
        Assert.True(panel.gameObject.activeSelf);
        Assert.Equal("hide S300=late", Got(lua, 2));
        Assert.False(panel.gameObject.activeSelf);
        var (line, form) = web.Got.Single();
        Assert.Equal("POST /cmd uid=99 token=1234 protocalId=300 data=AQID", line + " " + string.Join(" ", form.Select(kv => kv.Key + "=" + kv.Value)));

        // With a dead URL, the failure callback runs exactly once and the data error tip shows.
        Net.SendPost(DeadUrl(), 99, 1234, 300, new LuaByteBuffer(new byte[0]), () => failed++, false);
        TestEnv.Until(() => failed > 0);
        Host.RunFrames(5);
        Assert.Equal("tips:common_net_data_error", Got(lua, 1));
        Assert.Equal(1, failed);
    }

    [Fact]
    public void OfflinePostsTakeTheirOfflineBranch()
    {
        var lua = Start();
        using var web = new LocalWeb((line, n) => (200, "ok"));
        // With NotReachable, each of the four calls takes its offline branch. The login and SDK
        // posts return null and Lua gets two dialogs and one suspension notice. No callback runs
        // and no request reaches the server within 300 ms.
        Application.internetReachability = NetworkReachability.NotReachable;
        bool called = false;
        Assert.Null(Net.SendLoginPost(1, web.Url, 1, "a", 1, 1));
        Assert.Null(Net.SendSDKPost(web.Url, "i", 1, 2, 1, 1, "gw"));
        Net.HttpGMPost(web.Url, 1, "t", 2, 1, 1, 1, "r", "k", (LuaTable)TestEnv.Lua(lua, "return {}")[0], s => called = true);
        Net.SendPost(web.Url, 1, 1, 5, new LuaByteBuffer(new byte[0]), () => called = true);
        TestEnv.Until(() => web.Got.Count > 0, 300);
        Assert.Equal("dialog:net_not_avaliable:true dialog:net_not_avaliable:true suspension:common_net_link_unusual", Got(lua, 3));
        Assert.False(called);
        Assert.Empty(web.Got);
    }

    [Fact]
    public void AsyncImageDownloadFetchesOnceThenReadsTheCache()
    {
        Start();
        // A 3×2 PNG. Width and height are checked on separate loads, and the second load reads the
        // cache file named by the MD5 of the URL under ImageCache, so only one request is made.
        byte[] png = new Texture2D(3, 2).EncodeToPNG();
        using var web = new LocalWeb((line, n) => line.Contains("missing") ? (404, new byte[0]) : (200, png));
        // Adds an Image, starts the download and waits up to ms milliseconds for a sprite.
        Image Load(string url, int ms = 5000)
        {
            var img = new GameObject("icon").AddComponent<Image>();
            AsyncImageDownload.LoadImageAsync(url, img.gameObject);
            TestEnv.Until(() => img.sprite != null, ms);
            return img;
        }
        string url = web.Url + "face.png";
        Assert.Equal(3, Load(url).sprite.texture.width);
        Assert.True(File.Exists(Util.DataPath + "ImageCache/" + Util.md5(url)));
        Assert.Equal(2, Load(url).sprite.texture.height);
        Assert.Single(web.Got);

        var missing = Load(web.Url + "missing.png", 0);
        // The 404 is awaited, then 300 ms more pass. The sprite stays null, nothing is cached and
        // no retry request follows.
        TestEnv.Until(() => web.Got.Count == 2);
        TestEnv.Until(() => false, 300);
        Assert.Null(missing.sprite);
        Assert.Equal(2, web.Got.Count);
        Assert.False(File.Exists(Util.DataPath + "ImageCache/" + Util.md5(web.Url + "missing.png")));

        // a new url for an item still loading the last one: the new image stays, the one it
        // replaces is freed
        byte[] wide = new Texture2D(5, 4).EncodeToPNG();
        // Paths containing 'slow' wait 300 ms and serve the 3×2 image; other paths serve the 5×4
        // image at once.
        using var slow = new LocalWeb((line, n) => { if (line.Contains("slow")) Thread.Sleep(300); return (200, line.Contains("slow") ? png : wide); });
        var item = new GameObject("item").AddComponent<Image>();
        AsyncImageDownload.LoadImageAsync(slow.Url + "slow.png", item.gameObject);
        Host.RunFrame();
        AsyncImageDownload.LoadImageAsync(slow.Url + "fast.png", item.gameObject);
        // The fast image shows first. After 600 ms it is still the 5-wide texture, so the late
        // slow reply did not replace it.
        TestEnv.Until(() => item.sprite != null);
        TestEnv.Until(() => false, 600);
        Texture2D fast = item.sprite.texture;
        Assert.Equal(5, fast.width);
        AsyncImageDownload.LoadImageAsync(url, item.gameObject);
        // Loading the cached URL into the same item swaps in its texture. A frame later the
        // replaced 5×4 texture has been destroyed.
        TestEnv.Until(() => item.sprite != null && item.sprite.texture != fast);
        Host.RunFrame();
        Assert.True(fast == null);
    }

    [Fact]
    public void PhoneLocationAnswersGpsOffAndTheMapServiceError()
    {
        Start();
        var util = new GameObject("location").AddComponent<PhoneLocationUtil>();
        // One frame passes before PhoneLocationUtil.Instance is used. With location not yet
        // enabled, the answer is '2|'.
        Host.RunFrame();
        string answer = null;
        PhoneLocationUtil.Instance.GetPhoneLocation(s => answer = s);
        TestEnv.Until(() => answer != null);
        Assert.Equal("2|", answer);

        // The map service's host is fixed in the code: its request goes only to a local proxy that fails it.
        using var proxy = new LocalWeb((line, n) => (502, ""));
        // The default proxy, the culture and the log handler are process-wide, so the finally
        // block restores each one.
        IWebProxy saved = System.Net.Http.HttpClient.DefaultProxy;
        System.Net.Http.HttpClient.DefaultProxy = new WebProxy(proxy.Url);
        // the coordinates are seen in the code's own log, under a culture with a decimal comma
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        // A clone of the invariant culture with ',' as decimal separator, made current just before
        // the location call.
        var comma = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.InvariantCulture.Clone();
        comma.NumberFormat.NumberDecimalSeparator = ",";
        var logs = new List<string>();
        Application.LogCallback onLog = (m, st, t) => logs.Add(m);
        Application.logMessageReceived += onLog;
        try
        {
            // This request to a closed local port checks that the proxy is in effect: it arrives
            // at the proxy with its absolute URL.
            var probe = UnityWebRequest.Get("http://127.0.0.1:1/probe");
            probe.SendWebRequest();
            TestEnv.Until(() => probe.isDone);
            Assert.Equal("GET http://127.0.0.1:1/probe", proxy.Got.Single().line);

            Input.location.isEnabledByUser = true;
            // With location enabled, the map service request goes through the proxy as an HTTPS
            // CONNECT to port 443. The proxy's 502 turns into the answer '4|'.
            Input.location.lastData = new LocationInfo(39.99f, 116.48f, 0f, 5f, 0);
            System.Globalization.CultureInfo.CurrentCulture = comma;
            answer = null;
            util.GetPhoneLocation(s => answer = s);
            TestEnv.Until(() => answer != null);
            Assert.Equal("4|", answer);
            string line = proxy.Got.Last().line;
            Assert.Equal("CONNECT restapi.amap.com:443", line);
            // The log lists the second LocationInfo value before the first and uses '.' under the
            // comma culture, so the code's formatting does not follow the current culture.
            Assert.Contains("GPS定位信息：116.48,39.99", logs);
        }
        finally { System.Net.Http.HttpClient.DefaultProxy = saved; System.Globalization.CultureInfo.CurrentCulture = culture; Application.logMessageReceived -= onLog; }
    }
}

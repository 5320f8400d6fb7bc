// Stand-in for Unity's WWW, WWWForm and UnityWebRequest (UnityEngine, UnityEngine.Networking). Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    static class WebFetch
    {
        static readonly HttpClient client = new HttpClient(new SocketsHttpHandler { Proxy = new SystemProxy() }) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        // The machine's proxy setting (HttpClient.DefaultProxy) as it is at each request, not only at the first.
        sealed class SystemProxy : System.Net.IWebProxy
        {
            public System.Net.ICredentials Credentials { get; set; }
            public Uri GetProxy(Uri destination) { return HttpClient.DefaultProxy.GetProxy(destination); }
            public bool IsBypassed(Uri host) { return HttpClient.DefaultProxy.IsBypassed(host); }
        }

        internal class Result
        {
            public long code;
            public byte[] data = new byte[0];
            public string error, httpError;
            public bool network;
        }

        // Completes on the main thread (file reads at once, http through Host.Post).
        internal static void Start(string url, string method, byte[] body, Dictionary<string, string> headers, int timeoutSec, CancellationToken ct, Action<Result> done)
        {
            if (url != null && (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)))
            {
                Task.Run(async () =>
                {
                    var r = new Result();
                    using (var cts = CancellationTokenSource.CreateLinkedTokenSource(ct))
                    {
                        if (timeoutSec > 0) cts.CancelAfter(TimeSpan.FromSeconds(timeoutSec));
                        try
                        {
                            var req = new HttpRequestMessage(new HttpMethod(method), url);
                            if (body != null) req.Content = new ByteArrayContent(body);
                            if (headers != null)
                                foreach (var h in headers)
                                {
                                    if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                                    {
                                        if (req.Content == null) req.Content = new ByteArrayContent(new byte[0]);
                                        req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                                    }
                                    else req.Headers.TryAddWithoutValidation(h.Key, h.Value);
                                }
                            using (var resp = await client.SendAsync(req, cts.Token))
                            {
                                r.code = (long)resp.StatusCode;
                                r.data = await resp.Content.ReadAsByteArrayAsync();
                                if (r.code >= 400) r.httpError = r.code + " " + resp.ReasonPhrase;
                            }
                        }
                        catch (OperationCanceledException) { r.network = true; r.error = ct.IsCancellationRequested ? "Request aborted" : "Request timeout"; }
                        catch (Exception e) { r.network = true; r.error = "Cannot connect to destination host (" + e.Message + ")"; }
                    }
                    Host.Post(() => done(r));
                });
                return;
            }
            var res = new Result();
            try
            {
                string path = LocalPath(url);
                res.data = File.ReadAllBytes(path);
                res.code = 200;
            }
            catch (Exception e) { res.network = true; res.error = "Cannot read file: " + url + " (" + e.Message + ")"; }
            done(res);
        }

        static string LocalPath(string url)
        {
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                string p = url.Substring(7);
                if (p.Length > 2 && p[0] == '/' && p[2] == ':') p = p.Substring(1);
                return File.Exists(p) ? p : Uri.UnescapeDataString(p);
            }
            return url;
        }
    }

    public sealed class WWWForm
    {
        readonly StringBuilder body = new StringBuilder();
        public void AddField(string fieldName, string value) { AddField(fieldName, value, Encoding.UTF8); }
        /// <summary>
        /// The encoding argument is ignored: names and values are always URL-encoded as UTF-8,
        /// where Unity encodes the value with the given encoding.
        /// </summary>
        public void AddField(string fieldName, string value, Encoding e)
        {
            if (body.Length > 0) body.Append('&');
            body.Append(System.Net.WebUtility.UrlEncode(fieldName)).Append('=').Append(System.Net.WebUtility.UrlEncode(value ?? ""));
        }
        public byte[] data { get { return Encoding.UTF8.GetBytes(body.ToString()); } }
        public Dictionary<string, string> headers { get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; } }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly CancellationTokenSource cts = new CancellationTokenSource();
        WebFetch.Result result;
        AssetBundle bundle;

        public WWW(string url)
        {
            this.url = url;
            WebFetch.Start(url, "GET", null, null, 0, cts.Token, r => result = r);
        }
        public string url { get; }
        public override bool keepWaiting { get { return result == null; } }
        public bool isDone { get { return result != null; } }
        public string error { get { return result == null ? null : result.error ?? result.httpError; } }
        public byte[] bytes { get { return result?.data ?? new byte[0]; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        public Texture2D texture
        {
            get
            {
                var t = new Texture2D(2, 2);
                t.LoadImage(bytes);
                return t;
            }
        }
        public AssetBundle assetBundle { get { return bundle ?? (bundle = isDone ? AssetBundle.Parse(bytes, Path.GetFileName(url)) : null); } }
        public void Dispose() { cts.Cancel(); }
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        byte[] got;
        internal void Receive(byte[] d) { got = d; }
        public byte[] data { get { return got; } }
        public string text { get { return got == null ? null : Encoding.UTF8.GetString(got); } }
        /// <summary>
        /// Does nothing here, where Unity's releases the memory the handler holds.
        /// </summary>
        public void Dispose() { }
    }
    public sealed class DownloadHandlerBuffer : DownloadHandler { }

    public class UnityWebRequestAsyncOperation : AsyncOperation { }

    public class UnityWebRequest : IDisposable
    {
        readonly Dictionary<string, string> reqHeaders = new Dictionary<string, string>();
        readonly CancellationTokenSource cts = new CancellationTokenSource();
        byte[] body;
        UnityWebRequestAsyncOperation op;
        WebFetch.Result result;

        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerBuffer() }; }
        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            var r = new UnityWebRequest(uri, "POST") { downloadHandler = new DownloadHandlerBuffer(), body = formData.data };
            foreach (var h in formData.headers) r.SetRequestHeader(h.Key, h.Value);
            return r;
        }

        public string url { get; set; }
        public string method { get; set; } = "GET";
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public bool isDone { get { return result != null; } }
        public bool isNetworkError { get { return result != null && result.network; } }
        public bool isHttpError { get { return result != null && !result.network && result.code >= 400; } }
        public string error { get { return result == null ? null : result.network ? result.error : result.code >= 400 ? "HTTP/1.1 " + result.httpError : null; } }
        public void SetRequestHeader(string name, string value) { reqHeaders[name] = value; }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (op != null) throw new InvalidOperationException("UnityWebRequest has already been sent; its request cannot be sent again");
            op = new UnityWebRequestAsyncOperation();
            WebFetch.Start(url, method, body, reqHeaders, timeout, cts.Token, r =>
            {
                result = r;
                if (!r.network) downloadHandler?.Receive(r.data);
                op.Finish();
            });
            return op;
        }
        public void Dispose() { cts.Cancel(); }
    }
}

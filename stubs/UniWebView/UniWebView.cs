// Stand-in for the UniWebView plug-in. Not its maker's code. There is no web view: Load keeps the url.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
    public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);
    public event ReceivedMessageDelegate OnReceivedMessage;

    public string url { get; private set; } // stand-in only: the last url loaded

    public void Load(string url) { this.url = url; }

    // stand-in only: delivers a raw "scheme://path?k=v&k2=v2" message as a page would.
    public void ReceiveMessage(string rawMessage)
    {
        if (OnReceivedMessage != null) OnReceivedMessage(this, new UniWebViewMessage(rawMessage));
    }
}

public class UniWebViewMessage
{
    public string rawMessage { get; private set; }
    public string scheme { get; private set; }
    public Dictionary<string, string> args { get; private set; }

    public UniWebViewMessage(string rawMessage)
    {
        this.rawMessage = rawMessage;
        args = new Dictionary<string, string>();
        string rest = rawMessage ?? "";
        int s = rest.IndexOf("://", StringComparison.Ordinal);
        scheme = s < 0 ? "" : rest.Substring(0, s);
        if (s >= 0) rest = rest.Substring(s + 3);
        int q = rest.IndexOf('?');
        if (q < 0) return;
        foreach (string pair in rest.Substring(q + 1).Split('&'))
        {
            if (pair.Length == 0) continue;
            int e = pair.IndexOf('=');
            string k = Uri.UnescapeDataString(e < 0 ? pair : pair.Substring(0, e));
            args[k] = e < 0 ? "" : Uri.UnescapeDataString(pair.Substring(e + 1));
        }
    }
}

// Stand-in for the UniWebView plug-in. Not its maker's code. There is no web view: Load does nothing.
using System.Collections.Generic;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
    public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);
    public event ReceivedMessageDelegate OnReceivedMessage;

    public void Load(string url) { }
}

public class UniWebViewMessage
{
    public string rawMessage { get; private set; }
    public string scheme { get; private set; }
    public Dictionary<string, string> args { get; private set; }
}

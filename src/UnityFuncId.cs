/// <summary>
/// Integer ids matched against the funcId field of JSON messages in SdkMsgRecver.OnJavaMsg.
/// </summary>
public class UnityFuncId
{
    public const int JAVA_LOG = 0;
    public const int WX_LOGIN = 1;
    public const int WX_LOGIN_ERROR = 2;
    public const int WX_SHARE = 3;
    public const int WX_PAY = 4;
}

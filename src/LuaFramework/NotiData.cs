/// <summary>
/// Named by LuaBinder's delegate factory (System.Action&lt;NotiData&gt;); nothing in the project fills it.
/// </summary>
public class NotiData
{
}

/// <summary>
/// An event name with its parameter.
/// </summary>
public class NotiData
{
    public string evName;
    public object evParam;

    public NotiData(string name, object param)
    {
        evName = name;
        evParam = param;
    }
}

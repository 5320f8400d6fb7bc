// Stand-in for XUPorter's MiniJSON (XUPorterJSON); hands the work on to LitJson. Not its maker's code.
namespace XUPorterJSON
{
    public static class MiniJSON
    {
        public static string jsonEncode(object json) { return LitJson.JsonMapper.ToJson(json); }
    }
}

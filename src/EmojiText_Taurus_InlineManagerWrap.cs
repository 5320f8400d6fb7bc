using LuaInterface;

public class EmojiText_Taurus_InlineManagerWrap
{
	public static void Register(LuaState L)
	{
		// This type registers no members of its own. Lua reaches its members only through the
		// MonoBehaviour base.
		L.BeginClass(typeof(EmojiText.Taurus.InlineManager), typeof(UnityEngine.MonoBehaviour), null);
		L.EndClass();
	}
}

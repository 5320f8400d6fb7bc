/*
 * Registers the iTween.EaseType enum with Lua without adding any values.
 */
using LuaInterface;

public class iTween_EaseTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(iTween.EaseType));
		L.EndEnum();
	}
}

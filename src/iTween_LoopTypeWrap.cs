/*
 * Registers the iTween.LoopType enum with Lua without adding any values.
 */
using LuaInterface;

public class iTween_LoopTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(iTween.LoopType));
		L.EndEnum();
	}
}

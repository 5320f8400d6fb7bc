/*
 * Registers the WrapMode enum with Lua without adding any values.
 */
using LuaInterface;

public class UnityEngine_WrapModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.WrapMode));
		L.EndEnum();
	}
}

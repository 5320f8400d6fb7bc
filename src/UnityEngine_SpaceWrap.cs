/*
 * Registers the Space enum with Lua without adding any values.
 */
using LuaInterface;

public class UnityEngine_SpaceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Space));
		L.EndEnum();
	}
}

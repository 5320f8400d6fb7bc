/*
 * Registers the PlayMode enum with Lua, adding no extra members.
 */
using LuaInterface;

public class UnityEngine_PlayModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.PlayMode));
		L.EndEnum();
	}
}

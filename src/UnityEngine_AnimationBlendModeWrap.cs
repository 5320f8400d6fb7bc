/*
 * Registers the AnimationBlendMode enum with Lua, adding no extra members.
 */
using LuaInterface;

public class UnityEngine_AnimationBlendModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.AnimationBlendMode));
		L.EndEnum();
	}
}

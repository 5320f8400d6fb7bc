/*
 * Registers AnimationClip with Lua, with Object as its base and no members added.
 */
using LuaInterface;

public class UnityEngine_AnimationClipWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AnimationClip), typeof(UnityEngine.Object), null);
		L.EndClass();
	}
}

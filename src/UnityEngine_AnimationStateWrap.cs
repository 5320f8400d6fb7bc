/*
 * Registers AnimationState with Lua, with TrackedReference as its base and no members added.
 */
using LuaInterface;

public class UnityEngine_AnimationStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AnimationState), typeof(UnityEngine.TrackedReference), null);
		L.EndClass();
	}
}

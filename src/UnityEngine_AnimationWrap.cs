/*
 * Registers Animation with Lua, with Behaviour as its base and no members added.
 */
using LuaInterface;

public class UnityEngine_AnimationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Animation), typeof(UnityEngine.Behaviour), null);
		L.EndClass();
	}
}

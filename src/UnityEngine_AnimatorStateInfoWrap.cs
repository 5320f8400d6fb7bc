/*
 * Registers AnimatorStateInfo with Lua as a plain object type, adding no members.
 */
using LuaInterface;

public class UnityEngine_AnimatorStateInfoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AnimatorStateInfo), typeof(object), null);
		L.EndClass();
	}
}

/*
 * Registers AnimatorClipInfo with Lua as a plain object type, adding no members.
 */
using LuaInterface;

public class UnityEngine_AnimatorClipInfoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AnimatorClipInfo), typeof(object), null);
		L.EndClass();
	}
}

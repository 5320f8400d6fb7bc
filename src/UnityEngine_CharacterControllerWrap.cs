/*
 * Registers CharacterController with Lua, with Collider as its base, adding no members.
 */
using LuaInterface;

public class UnityEngine_CharacterControllerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.CharacterController), typeof(UnityEngine.Collider), null);
		L.EndClass();
	}
}

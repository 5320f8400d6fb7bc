/*
 * Registers CapsuleCollider with Lua, with Collider as its base and no members added.
 */
using LuaInterface;

public class UnityEngine_CapsuleColliderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.CapsuleCollider), typeof(UnityEngine.Collider), null);
		L.EndClass();
	}
}

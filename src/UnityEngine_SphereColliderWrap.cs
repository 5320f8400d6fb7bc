/*
 * Registers SphereCollider with Lua under Collider, adding no members.
 */
using LuaInterface;

public class UnityEngine_SphereColliderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.SphereCollider), typeof(UnityEngine.Collider), null);
		L.EndClass();
	}
}

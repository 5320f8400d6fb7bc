/*
 * Registers MeshCollider with Lua, with Collider as its base and no members added.
 */
using LuaInterface;

public class UnityEngine_MeshColliderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.MeshCollider), typeof(UnityEngine.Collider), null);
		L.EndClass();
	}
}

/*
 * Registers BoxCollider with Lua, with Collider as its base and no members added.
 */
using LuaInterface;

public class UnityEngine_BoxColliderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.BoxCollider), typeof(UnityEngine.Collider), null);
		L.EndClass();
	}
}

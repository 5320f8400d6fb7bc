/*
 * Registers Physics with Lua as a plain object type, adding no members.
 */
using LuaInterface;

public class UnityEngine_PhysicsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Physics), typeof(object), null);
		L.EndClass();
	}
}

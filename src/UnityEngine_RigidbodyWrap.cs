/*
 * Registers Rigidbody with Lua under Component, adding no members.
 */
using LuaInterface;

public class UnityEngine_RigidbodyWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Rigidbody), typeof(UnityEngine.Component), null);
		L.EndClass();
	}
}

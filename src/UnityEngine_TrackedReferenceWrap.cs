/*
 * Registers TrackedReference with Lua under object, adding no members.
 */
using LuaInterface;

public class UnityEngine_TrackedReferenceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.TrackedReference), typeof(object), null);
		L.EndClass();
	}
}

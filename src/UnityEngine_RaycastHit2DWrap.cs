/*
 * Registers RaycastHit2D with Lua under object, with no members added.
 */
using LuaInterface;

public class UnityEngine_RaycastHit2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.RaycastHit2D), typeof(object), null);
		L.EndClass();
	}
}

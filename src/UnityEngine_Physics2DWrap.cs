/*
 * Registers Physics2D with Lua as a plain object type, adding no members.
 */
using LuaInterface;

public class UnityEngine_Physics2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Physics2D), typeof(object), null);
		L.EndClass();
	}
}

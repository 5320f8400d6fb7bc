/*
 * Registers Application with Lua as a plain object type, adding no members.
 */
using LuaInterface;

public class UnityEngine_ApplicationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Application), typeof(object), null);
		L.EndClass();
	}
}

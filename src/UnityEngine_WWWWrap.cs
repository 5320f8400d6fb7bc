/*
 * Registers WWW with Lua under CustomYieldInstruction, adding no members.
 */
using LuaInterface;

public class UnityEngine_WWWWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.WWW), typeof(UnityEngine.CustomYieldInstruction), null);
		L.EndClass();
	}
}

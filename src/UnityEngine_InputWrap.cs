/*
 * Registers Input with Lua as a plain object type, adding no members.
 */
using LuaInterface;

public class UnityEngine_InputWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Input), typeof(object), null);
		L.EndClass();
	}
}

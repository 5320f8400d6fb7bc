/*
 * Registers Screen with Lua under object, adding no members.
 */
using LuaInterface;

public class UnityEngine_ScreenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Screen), typeof(object), null);
		L.EndClass();
	}
}

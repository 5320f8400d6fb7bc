/*
 * Registers SleepTimeout with Lua under object, adding no members.
 */
using LuaInterface;

public class UnityEngine_SleepTimeoutWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.SleepTimeout), typeof(object), null);
		L.EndClass();
	}
}

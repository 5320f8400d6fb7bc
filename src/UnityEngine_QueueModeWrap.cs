/*
 * Registers the QueueMode enum with Lua without adding any values.
 */
using LuaInterface;

public class UnityEngine_QueueModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.QueueMode));
		L.EndEnum();
	}
}

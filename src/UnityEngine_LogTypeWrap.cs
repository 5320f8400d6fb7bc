/*
 * Registers the LogType enum with Lua, adding no extra members.
 */
using LuaInterface;

public class UnityEngine_LogTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.LogType));
		L.EndEnum();
	}
}

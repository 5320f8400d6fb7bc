/*
 * Registers the InjectType enum with Lua between paired BeginEnum and EndEnum calls.
 */
using LuaInterface;

public class LuaInterface_InjectTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(LuaInterface.InjectType));
		L.EndEnum();
	}
}

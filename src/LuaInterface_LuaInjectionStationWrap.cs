/*
 * Registers LuaInjectionStation with Lua as a class deriving object, no members added.
 */
using LuaInterface;

public class LuaInterface_LuaInjectionStationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaInterface.LuaInjectionStation), typeof(object), null);
		L.EndClass();
	}
}

/*
 * Registers the Debugger type with Lua as a memberless class deriving object.
 */
using LuaInterface;

public class LuaInterface_DebuggerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaInterface.Debugger), typeof(object), null);
		L.EndClass();
	}
}

/*
 * Registers LuaProfiler with Lua as a class deriving object, no members added.
 */
using LuaInterface;

public class LuaProfilerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaProfiler), typeof(object), null);
		L.EndClass();
	}
}

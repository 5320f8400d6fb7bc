/*
 * Registers DateTime with Lua as a plain object type, adding no members.
 */
using LuaInterface;

public class System_DateTimeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.DateTime), typeof(object), null);
		L.EndClass();
	}
}

/*
 * Registers Dictionary<string, string> with Lua under the name Dictionary_string_string, adding no
 * members here.
 */
using LuaInterface;

public class System_Collections_Generic_Dictionary_string_stringWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Generic.Dictionary<string, string>), typeof(object), "Dictionary_string_string");
		L.EndClass();
	}
}

/*
 * Registers the value collection of Dictionary<string, string> with Lua under the name
 * ValueCollection, adding no members.
 */
using LuaInterface;

public class System_Collections_Generic_Dictionary_string_string_ValueCollectionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Generic.Dictionary<string, string>.ValueCollection), typeof(object), "ValueCollection");
		L.EndClass();
	}
}

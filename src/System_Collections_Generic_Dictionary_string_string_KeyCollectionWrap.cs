/*
 * Registers the key collection of Dictionary<string, string> with Lua as KeyCollection, adding no
 * members.
 */
using LuaInterface;

public class System_Collections_Generic_Dictionary_string_string_KeyCollectionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.Collections.Generic.Dictionary<string, string>.KeyCollection), typeof(object), "KeyCollection");
		L.EndClass();
	}
}

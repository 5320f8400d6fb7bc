/*
 * Registers Resources with Lua under object; no loading functions are added.
 */
using LuaInterface;

public class UnityEngine_ResourcesWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Resources), typeof(object), null);
		L.EndClass();
	}
}

/*
 * Registers Light with Lua, with Behaviour as its base and no members added.
 */
using LuaInterface;

public class UnityEngine_LightWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Light), typeof(UnityEngine.Behaviour), null);
		L.EndClass();
	}
}

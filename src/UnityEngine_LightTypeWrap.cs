/*
 * Registers the LightType enum with Lua, adding no extra members.
 */
using LuaInterface;

public class UnityEngine_LightTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.LightType));
		L.EndEnum();
	}
}

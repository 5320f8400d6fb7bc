/*
 * Registers RenderSettings with Lua under object, adding no members.
 */
using LuaInterface;

public class UnityEngine_RenderSettingsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.RenderSettings), typeof(object), null);
		L.EndClass();
	}
}

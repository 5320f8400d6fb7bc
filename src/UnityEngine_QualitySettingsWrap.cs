/*
 * Registers QualitySettings with Lua under object, adding no members.
 */
using LuaInterface;

public class UnityEngine_QualitySettingsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.QualitySettings), typeof(object), null);
		L.EndClass();
	}
}

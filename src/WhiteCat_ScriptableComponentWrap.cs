/*
 * Registers ScriptableComponent with Lua under MonoBehaviour, adding no members.
 */
using LuaInterface;

public class WhiteCat_ScriptableComponentWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WhiteCat.ScriptableComponent), typeof(UnityEngine.MonoBehaviour), null);
		L.EndClass();
	}
}

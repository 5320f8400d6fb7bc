/*
 * Registers ScriptableComponentWithEditor with Lua under ScriptableComponent, adding no members.
 */
using LuaInterface;

public class WhiteCat_ScriptableComponentWithEditorWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WhiteCat.ScriptableComponentWithEditor), typeof(WhiteCat.ScriptableComponent), null);
		L.EndClass();
	}
}

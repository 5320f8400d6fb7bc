/*
 * Registers LoopScrollRect with Lua under UIBehaviour, adding no members at all.
 */
using LuaInterface;

public class UnityEngine_UI_LoopScrollRectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.LoopScrollRect), typeof(UnityEngine.EventSystems.UIBehaviour), null);
		L.EndClass();
	}
}

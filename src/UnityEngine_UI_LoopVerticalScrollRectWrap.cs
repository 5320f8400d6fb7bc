/*
 * Registers LoopVerticalScrollRect with Lua under LoopScrollRect, adding no members at all.
 */
using LuaInterface;

public class UnityEngine_UI_LoopVerticalScrollRectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.LoopVerticalScrollRect), typeof(UnityEngine.UI.LoopScrollRect), null);
		L.EndClass();
	}
}

/*
 * Registers LoopHorizontalScrollRect with Lua under LoopScrollRect, adding no members of its own.
 */
using LuaInterface;

public class UnityEngine_UI_LoopHorizontalScrollRectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.LoopHorizontalScrollRect), typeof(UnityEngine.UI.LoopScrollRect), null);
		L.EndClass();
	}
}

/*
 * Registers TweenCanvasGroupAlpha with Lua under TweenFromTo<float>, adding no members.
 */
using LuaInterface;

public class WhiteCat_Tween_TweenCanvasGroupAlphaWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WhiteCat.Tween.TweenCanvasGroupAlpha), typeof(WhiteCat.Tween.TweenFromTo<float>), null);
		L.EndClass();
	}
}

/*
 * Registers TweenAnchoredPosition with Lua under TweenFromTo<Vector2>, adding no members of its
 * own.
 */
using LuaInterface;

public class WhiteCat_Tween_TweenAnchoredPositionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WhiteCat.Tween.TweenAnchoredPosition), typeof(WhiteCat.Tween.TweenFromTo<UnityEngine.Vector2>), null);
		L.EndClass();
	}
}

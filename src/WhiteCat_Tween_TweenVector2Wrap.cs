/*
 * Registers TweenVector2 with Lua under TweenFromTo<Vector2>, adding no members.
 */
using LuaInterface;

public class WhiteCat_Tween_TweenVector2Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WhiteCat.Tween.TweenVector2), typeof(WhiteCat.Tween.TweenFromTo<UnityEngine.Vector2>), null);
		L.EndClass();
	}
}

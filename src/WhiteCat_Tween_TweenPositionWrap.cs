/*
 * Registers TweenPosition with Lua under TweenFromTo<Vector3>, adding no members.
 */
using LuaInterface;

public class WhiteCat_Tween_TweenPositionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WhiteCat.Tween.TweenPosition), typeof(WhiteCat.Tween.TweenFromTo<UnityEngine.Vector3>), null);
		L.EndClass();
	}
}

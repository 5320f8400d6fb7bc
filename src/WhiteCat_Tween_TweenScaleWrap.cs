/*
 * Registers TweenScale with Lua under TweenFromTo<Vector3>, adding no members.
 */
using LuaInterface;

public class WhiteCat_Tween_TweenScaleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WhiteCat.Tween.TweenScale), typeof(WhiteCat.Tween.TweenFromTo<UnityEngine.Vector3>), null);
		L.EndClass();
	}
}

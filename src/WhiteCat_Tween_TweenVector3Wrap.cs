/*
 * Registers TweenVector3 with Lua under TweenFromTo<Vector3>, adding no members.
 */
using LuaInterface;

public class WhiteCat_Tween_TweenVector3Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WhiteCat.Tween.TweenVector3), typeof(WhiteCat.Tween.TweenFromTo<UnityEngine.Vector3>), null);
		L.EndClass();
	}
}

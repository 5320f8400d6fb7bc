/*
 * Registers TweenFromTo<Vector3> with Lua, based on TweenAnimation, under the explicit name
 * TweenFromTo_UnityEngine_Vector3.
 */
using LuaInterface;

public class WhiteCat_Tween_TweenFromTo_UnityEngine_Vector3Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WhiteCat.Tween.TweenFromTo<UnityEngine.Vector3>), typeof(WhiteCat.Tween.Tweener.TweenAnimation), "TweenFromTo_UnityEngine_Vector3");
		L.EndClass();
	}
}

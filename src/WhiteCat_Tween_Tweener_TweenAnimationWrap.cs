/*
 * Registers Tweener.TweenAnimation with Lua under ScriptableComponent, adding no members.
 */
using LuaInterface;

public class WhiteCat_Tween_Tweener_TweenAnimationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WhiteCat.Tween.Tweener.TweenAnimation), typeof(WhiteCat.ScriptableComponent), null);
		L.EndClass();
	}
}

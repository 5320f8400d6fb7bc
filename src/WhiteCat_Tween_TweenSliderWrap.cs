/*
 * Registers TweenSlider with Lua under TweenFromTo<float>, adding no members.
 */
using LuaInterface;

public class WhiteCat_Tween_TweenSliderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WhiteCat.Tween.TweenSlider), typeof(WhiteCat.Tween.TweenFromTo<float>), null);
		L.EndClass();
	}
}

/*
 * Registers TweenMaterialRange with Lua under TweenFromTo<float>, adding no members.
 */
using LuaInterface;

public class WhiteCat_Tween_TweenMaterialRangeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WhiteCat.Tween.TweenMaterialRange), typeof(WhiteCat.Tween.TweenFromTo<float>), null);
		L.EndClass();
	}
}

/*
 * Registers DOTweenPath bare; lookups fall through to ABSAnimationComponent.
 */
using LuaInterface;

public class DG_Tweening_DOTweenPathWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.DOTweenPath), typeof(DG.Tweening.Core.ABSAnimationComponent), null);
		L.EndClass();
	}
}

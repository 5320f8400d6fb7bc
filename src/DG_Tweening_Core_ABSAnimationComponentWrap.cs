/*
 * Registers ABSAnimationComponent with no members; Lua lookups fall through to MonoBehaviour.
 */
using LuaInterface;

public class DG_Tweening_Core_ABSAnimationComponentWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Core.ABSAnimationComponent), typeof(UnityEngine.MonoBehaviour), null);
		L.EndClass();
	}
}

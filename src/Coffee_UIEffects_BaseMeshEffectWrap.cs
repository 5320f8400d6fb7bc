/*
 * Registers BaseMeshEffect with no members; Lua lookups fall through to UIBehaviour.
 */
using LuaInterface;

public class Coffee_UIEffects_BaseMeshEffectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Coffee.UIEffects.BaseMeshEffect), typeof(UnityEngine.EventSystems.UIBehaviour), null);
		L.EndClass();
	}
}

/*
 * Registers BaseMaterialEffect with no members; Lua lookups fall through to BaseMeshEffect.
 */
using LuaInterface;

public class Coffee_UIEffects_BaseMaterialEffectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Coffee.UIEffects.BaseMaterialEffect), typeof(Coffee.UIEffects.BaseMeshEffect), null);
		L.EndClass();
	}
}

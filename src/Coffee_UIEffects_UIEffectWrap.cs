/*
 * Registers UIEffect with no members; Lua lookups fall through to BaseMaterialEffect.
 */
using LuaInterface;

public class Coffee_UIEffects_UIEffectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Coffee.UIEffects.UIEffect), typeof(Coffee.UIEffects.BaseMaterialEffect), null);
		L.EndClass();
	}
}

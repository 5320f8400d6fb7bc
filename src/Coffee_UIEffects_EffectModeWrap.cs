using LuaInterface;

public class Coffee_UIEffects_EffectModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Coffee.UIEffects.EffectMode));
		L.EndEnum();
	}
}

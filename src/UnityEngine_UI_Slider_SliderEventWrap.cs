/*
 * Registers Slider.SliderEvent with Lua as a UnityEvent<float> subclass, memberless.
 */
using LuaInterface;

public class UnityEngine_UI_Slider_SliderEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Slider.SliderEvent), typeof(UnityEngine.Events.UnityEvent<float>), null);
		L.EndClass();
	}
}

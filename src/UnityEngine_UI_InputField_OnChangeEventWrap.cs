/*
 * Registers InputField.OnChangeEvent with Lua as a UnityEvent<string> subclass, adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_InputField_OnChangeEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.InputField.OnChangeEvent), typeof(UnityEngine.Events.UnityEvent<string>), null);
		L.EndClass();
	}
}

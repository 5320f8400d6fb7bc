/*
 * Registers UnityWebRequest with Lua as a plain object type, adding no members.
 */
using LuaInterface;

public class UnityEngine_Networking_UnityWebRequestWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Networking.UnityWebRequest), typeof(object), null);
		L.EndClass();
	}
}

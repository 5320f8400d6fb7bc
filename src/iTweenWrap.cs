/*
 * Registers iTween with Lua under MonoBehaviour, adding no members.
 */
using LuaInterface;

public class iTweenWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(iTween), typeof(UnityEngine.MonoBehaviour), null);
		L.EndClass();
	}
}

/*
 * Registers VideoPlayer with Lua under Behaviour, adding no members.
 */
using LuaInterface;

public class UnityEngine_Video_VideoPlayerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Video.VideoPlayer), typeof(UnityEngine.Behaviour), null);
		L.EndClass();
	}
}

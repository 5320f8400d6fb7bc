/*
 * Registers TrailRenderer with Lua under Renderer, adding no members.
 */
using LuaInterface;

public class UnityEngine_TrailRendererWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.TrailRenderer), typeof(UnityEngine.Renderer), null);
		L.EndClass();
	}
}

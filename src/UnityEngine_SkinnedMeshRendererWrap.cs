/*
 * Registers SkinnedMeshRenderer with Lua under Renderer, with no members.
 */
using LuaInterface;

public class UnityEngine_SkinnedMeshRendererWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.SkinnedMeshRenderer), typeof(UnityEngine.Renderer), null);
		L.EndClass();
	}
}

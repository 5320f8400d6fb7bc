/*
 * Registers MeshRenderer with Lua, with Renderer as its base and no members added.
 */
using LuaInterface;

public class UnityEngine_MeshRendererWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.MeshRenderer), typeof(UnityEngine.Renderer), null);
		L.EndClass();
	}
}

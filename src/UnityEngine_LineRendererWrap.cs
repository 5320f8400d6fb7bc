/*
 * Registers LineRenderer with Lua, with Renderer as its base and no members added.
 */
using LuaInterface;

public class UnityEngine_LineRendererWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.LineRenderer), typeof(UnityEngine.Renderer), null);
		L.EndClass();
	}
}

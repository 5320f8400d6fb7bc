/*
 * Registers RenderTexture with Lua as a Texture subclass, adding no members.
 */
using LuaInterface;

public class UnityEngine_RenderTextureWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.RenderTexture), typeof(UnityEngine.Texture), null);
		L.EndClass();
	}
}

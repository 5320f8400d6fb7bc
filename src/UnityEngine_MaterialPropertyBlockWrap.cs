/*
 * Registers MaterialPropertyBlock with Lua as a plain object type, adding no members.
 */
using LuaInterface;

public class UnityEngine_MaterialPropertyBlockWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.MaterialPropertyBlock), typeof(object), null);
		L.EndClass();
	}
}

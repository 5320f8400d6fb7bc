/*
 * Registers the BlendWeights enum with Lua, adding no extra members.
 */
using LuaInterface;

public class UnityEngine_BlendWeightsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.BlendWeights));
		L.EndEnum();
	}
}

/*
 * Exposes SpriteBehaviour to Lua with Unity-style equality and a read-only SpriteTexture property,
 * whose setter is registered as null so Lua cannot assign it.
 */
using System;
using LuaInterface;

public class SpriteBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SpriteBehaviour), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("SpriteTexture", get_SpriteTexture, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool flag = obj == obj2;
			LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SpriteTexture(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SpriteBehaviour spriteBehaviour = (SpriteBehaviour)obj;
			UnityEngine.Sprite spriteTexture = spriteBehaviour.SpriteTexture;
			// UnityEngine.Sprite is a sealed class, so the value goes through the sealed-type push
			// rather than the general object push.
			ToLua.PushSealed(L, spriteTexture);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, obj, "attempt to index SpriteTexture on a nil value");
		}
	}
}

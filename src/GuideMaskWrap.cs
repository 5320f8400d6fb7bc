/*
 * Exposes a GuideMask graphic to Lua, with MaskableGraphic as its base, through four instance
 * methods and an equality metamethod. Each method takes the GuideMask itself in slot 1, so Lua
 * calls it with colon syntax. Each checks the exact argument count and each argument's type before
 * forwarding the call.
 */
using System;
using LuaInterface;

public class GuideMaskWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GuideMask), typeof(UnityEngine.UI.MaskableGraphic), null);
		L.RegFunction("IsRaycastLocationValid", IsRaycastLocationValid);
		L.RegFunction("Close", Close);
		L.RegFunction("Play", Play);
		L.RegFunction("PlaySlot", PlaySlot);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRaycastLocationValid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			GuideMask obj = (GuideMask)ToLua.CheckObject<GuideMask>(L, 1);
			// The point is read as a Unity Vector2 from slot 2 and the Camera from slot 3. A wrong
			// type in any slot raises a Lua error before IsRaycastLocationValid runs.
			UnityEngine.Vector2 arg0 = StackTraits<UnityEngine.Vector2>.Check(L, 2);
			UnityEngine.Camera arg1 = (UnityEngine.Camera)ToLua.CheckObject<UnityEngine.Camera>(L, 3);
			bool o = obj.IsRaycastLocationValid(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GuideMask obj = (GuideMask)ToLua.CheckObject<GuideMask>(L, 1);
			// Close takes only the mask itself; extra arguments raise a Lua error.
			obj.Close();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GuideMask obj = (GuideMask)ToLua.CheckObject<GuideMask>(L, 1);
			// Play needs a RectTransform, while PlaySlot accepts any Transform, so passing a plain
			// Transform to Play fails the type check.
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)ToLua.CheckObject<UnityEngine.RectTransform>(L, 2);
			obj.Play(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlaySlot(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GuideMask obj = (GuideMask)ToLua.CheckObject<GuideMask>(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.PlaySlot(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's == treats a destroyed object as equal to nil.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

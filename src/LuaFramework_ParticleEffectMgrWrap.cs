/*
 * Exposes the particle effect manager to Lua. Scripts reach it through the static Instance
 * property, which here has both a getter and a setter. They start effects with PlayParticleEffect
 * or PlayEffectMove, and control them with Pause, Resume, IsPause, CheckValid, OverParticleEffect
 * and ClearParticle. The two play methods accept optional trailing callbacks, so their wrappers
 * count the Lua arguments with lua_gettop to choose a C# overload and raise a Lua error for any
 * other count. PlayParticleEffect returns an EffectGameObject that Lua later passes to CheckValid
 * or OverParticleEffect.
 */
using System;
using LuaInterface;

public class LuaFramework_ParticleEffectMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.ParticleEffectMgr), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Awake", Awake);
		L.RegFunction("PlayParticleEffect", PlayParticleEffect);
		L.RegFunction("ClearParticle", ClearParticle);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Resume", Resume);
		L.RegFunction("IsPause", IsPause);
		L.RegFunction("CheckValid", CheckValid);
		L.RegFunction("OverParticleEffect", OverParticleEffect);
		L.RegFunction("PlayEffectMove", PlayEffectMove);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Both a getter and a setter are registered, so Lua code can replace the static Instance.
		L.RegVar("Instance", get_Instance, set_Instance);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Awake(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ParticleEffectMgr obj = (LuaFramework.ParticleEffectMgr)ToLua.CheckObject<LuaFramework.ParticleEffectMgr>(L, 1);
			// Awake, normally invoked by Unity itself, is callable here as an ordinary method that
			// takes only the component.
			obj.Awake();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayParticleEffect(IntPtr L)
	{
		try
		{
			// The count includes the component in slot 1. A count of 8 covers the seven required
			// parameters: two strings, three floats, a Transform and a Vector3. Each extra
			// argument adds one callback of type Action<GameObject, EffectGameObject>, up to three
			// at count 11. For example, a call with one callback has count 9 and takes the second
			// branch.
			int count = LuaDLL.lua_gettop(L);
			if (count == 8)
			{
				LuaFramework.ParticleEffectMgr obj = (LuaFramework.ParticleEffectMgr)ToLua.CheckObject<LuaFramework.ParticleEffectMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// Each float is narrowed from the double that luaL_checknumber returns.
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				UnityEngine.Transform arg5 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 7);
				// StackTraits<Vector3>.Check converts the Lua value in slot 8 into a Unity Vector3
				// struct.
				UnityEngine.Vector3 arg6 = StackTraits<UnityEngine.Vector3>.Check(L, 8);
				LuaFramework.ParticleEffectMgr.EffectGameObject o = obj.PlayParticleEffect(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				// The EffectGameObject result is pushed as an object, so Lua can keep it and pass
				// it back to CheckValid or OverParticleEffect.
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 9)
			{
				LuaFramework.ParticleEffectMgr obj = (LuaFramework.ParticleEffectMgr)ToLua.CheckObject<LuaFramework.ParticleEffectMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				UnityEngine.Transform arg5 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 7);
				UnityEngine.Vector3 arg6 = StackTraits<UnityEngine.Vector3>.Check(L, 8);
				// CheckDelegate turns the Lua value in slot 9 into a C# Action. Its signature lets
				// C# invoke it with a GameObject and the effect handle.
				System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> arg7 = (System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>(L, 9);
				LuaFramework.ParticleEffectMgr.EffectGameObject o = obj.PlayParticleEffect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 10)
			{
				LuaFramework.ParticleEffectMgr obj = (LuaFramework.ParticleEffectMgr)ToLua.CheckObject<LuaFramework.ParticleEffectMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				UnityEngine.Transform arg5 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 7);
				UnityEngine.Vector3 arg6 = StackTraits<UnityEngine.Vector3>.Check(L, 8);
				System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> arg7 = (System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>(L, 9);
				// The second callback comes from slot 10; slots 2 to 9 are read exactly as in the
				// shorter branches.
				System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> arg8 = (System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>(L, 10);
				LuaFramework.ParticleEffectMgr.EffectGameObject o = obj.PlayParticleEffect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 11)
			{
				LuaFramework.ParticleEffectMgr obj = (LuaFramework.ParticleEffectMgr)ToLua.CheckObject<LuaFramework.ParticleEffectMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				UnityEngine.Transform arg5 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 7);
				UnityEngine.Vector3 arg6 = StackTraits<UnityEngine.Vector3>.Check(L, 8);
				System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> arg7 = (System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>(L, 9);
				System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> arg8 = (System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>(L, 10);
				// Count 11 supplies all three callbacks, the most this wrapper accepts.
				System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> arg9 = (System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>(L, 11);
				LuaFramework.ParticleEffectMgr.EffectGameObject o = obj.PlayParticleEffect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Counts below 8 or above 11 reach this branch and raise a Lua error naming the
				// method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ParticleEffectMgr.PlayParticleEffect");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearParticle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ParticleEffectMgr obj = (LuaFramework.ParticleEffectMgr)ToLua.CheckObject<LuaFramework.ParticleEffectMgr>(L, 1);
			obj.ClearParticle();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ParticleEffectMgr obj = (LuaFramework.ParticleEffectMgr)ToLua.CheckObject<LuaFramework.ParticleEffectMgr>(L, 1);
			obj.Pause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Resume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ParticleEffectMgr obj = (LuaFramework.ParticleEffectMgr)ToLua.CheckObject<LuaFramework.ParticleEffectMgr>(L, 1);
			obj.Resume();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ParticleEffectMgr obj = (LuaFramework.ParticleEffectMgr)ToLua.CheckObject<LuaFramework.ParticleEffectMgr>(L, 1);
			// IsPause's result goes back as a Lua boolean.
			bool o = obj.IsPause();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckValid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ParticleEffectMgr obj = (LuaFramework.ParticleEffectMgr)ToLua.CheckObject<LuaFramework.ParticleEffectMgr>(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject arg0 = (LuaFramework.ParticleEffectMgr.EffectGameObject)ToLua.CheckObject<LuaFramework.ParticleEffectMgr.EffectGameObject>(L, 2);
			// CheckValid takes an EffectGameObject in slot 2 and returns its answer as a boolean.
			bool o = obj.CheckValid(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OverParticleEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ParticleEffectMgr obj = (LuaFramework.ParticleEffectMgr)ToLua.CheckObject<LuaFramework.ParticleEffectMgr>(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject arg0 = (LuaFramework.ParticleEffectMgr.EffectGameObject)ToLua.CheckObject<LuaFramework.ParticleEffectMgr.EffectGameObject>(L, 2);
			// OverParticleEffect takes the same kind of handle but pushes nothing back.
			obj.OverParticleEffect(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayEffectMove(IntPtr L)
	{
		try
		{
			// This works the same way with a shorter base. Count 6 is the component, two strings,
			// two Vector3 values and a float, and counts 7 and 8 add one or two Action<GameObject>
			// callbacks. The C# method returns nothing, so every branch returns 0 and Lua gets no
			// handle for this effect.
			int count = LuaDLL.lua_gettop(L);
			if (count == 6)
			{
				LuaFramework.ParticleEffectMgr obj = (LuaFramework.ParticleEffectMgr)ToLua.CheckObject<LuaFramework.ParticleEffectMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				UnityEngine.Vector3 arg2 = StackTraits<UnityEngine.Vector3>.Check(L, 4);
				UnityEngine.Vector3 arg3 = StackTraits<UnityEngine.Vector3>.Check(L, 5);
				// The float in slot 6 comes after the two vectors, unlike PlayParticleEffect,
				// where the floats come before the Transform and the vector.
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				obj.PlayEffectMove(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 7)
			{
				LuaFramework.ParticleEffectMgr obj = (LuaFramework.ParticleEffectMgr)ToLua.CheckObject<LuaFramework.ParticleEffectMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				UnityEngine.Vector3 arg2 = StackTraits<UnityEngine.Vector3>.Check(L, 4);
				UnityEngine.Vector3 arg3 = StackTraits<UnityEngine.Vector3>.Check(L, 5);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				// If CheckDelegate throws because slot 7 cannot become an Action<GameObject>, the
				// catch reports that as a Lua error.
				System.Action<UnityEngine.GameObject> arg5 = (System.Action<UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 7);
				obj.PlayEffectMove(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 8)
			{
				LuaFramework.ParticleEffectMgr obj = (LuaFramework.ParticleEffectMgr)ToLua.CheckObject<LuaFramework.ParticleEffectMgr>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				UnityEngine.Vector3 arg2 = StackTraits<UnityEngine.Vector3>.Check(L, 4);
				UnityEngine.Vector3 arg3 = StackTraits<UnityEngine.Vector3>.Check(L, 5);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 6);
				System.Action<UnityEngine.GameObject> arg5 = (System.Action<UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 7);
				System.Action<UnityEngine.GameObject> arg6 = (System.Action<UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 8);
				obj.PlayEffectMove(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else
			{
				// Any count other than 6, 7 or 8 raises a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ParticleEffectMgr.PlayEffectMove");
			}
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
			// Both sides go through ToObject and a cast to UnityEngine.Object, so Unity's
			// overloaded == decides equality and treats a destroyed component as equal to nil.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// The getter reads no arguments and returns one value, the current static Instance.
			ToLua.Push(L, LuaFramework.ParticleEffectMgr.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		try
		{
			// The assigned value is read from slot 2, not slot 1, and must be a ParticleEffectMgr.
			// It replaces the static Instance for all C# and Lua code that reads it afterwards.
			LuaFramework.ParticleEffectMgr arg0 = (LuaFramework.ParticleEffectMgr)ToLua.CheckObject<LuaFramework.ParticleEffectMgr>(L, 2);
			LuaFramework.ParticleEffectMgr.Instance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

/*
 * Exposes the MonoBehaviour EnvironmentUpdater to Lua through ToLua. Register binds two static
 * functions, the three Color fields as read-write variables and the static Instance as a read-only
 * variable. Static callbacks take their arguments from index 1 upward. Field accessors read the
 * component at index 1, and setters also read the new Color at index 2. Every callback catches C#
 * exceptions, raises them as Lua errors and returns the count of values it pushed.
 */
using System;
using LuaInterface;

public class EnvironmentUpdaterWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EnvironmentUpdater), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("SetAmbientSkyColor", SetAmbientSkyColor);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("groundGradient", get_groundGradient, set_groundGradient);
		L.RegVar("equatorGradient", get_equatorGradient, set_equatorGradient);
		L.RegVar("skyGradient", get_skyGradient, set_skyGradient);
		// Instance is registered with no setter, so Lua can only read it.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		int result;
		try
		{
			// GetInstance is static and takes no receiver, so passing any argument makes this
			// count check fail.
			ToLua.CheckArgsCount(L, 0);
			EnvironmentUpdater instance = EnvironmentUpdater.GetInstance();
			ToLua.Push(L, instance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAmbientSkyColor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// ToColor reads the colour at index 1. The count check above guarantees that slot
			// holds the only argument.
			UnityEngine.Color skyColor = ToLua.ToColor(L, 1);
			EnvironmentUpdater.SetAmbientSkyColor(skyColor);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object equality treats a destroyed component as equal to nil.
			bool b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_groundGradient(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EnvironmentUpdater environmentUpdater = (EnvironmentUpdater)obj;
			// Color is a struct, so Lua receives a copy of the field value. Changing that copy in
			// Lua does not affect the component until it is assigned back through the setter.
			UnityEngine.Color groundGradient = environmentUpdater.groundGradient;
			ToLua.Push(L, groundGradient);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index groundGradient on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_equatorGradient(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EnvironmentUpdater environmentUpdater = (EnvironmentUpdater)obj;
			UnityEngine.Color equatorGradient = environmentUpdater.equatorGradient;
			ToLua.Push(L, equatorGradient);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index equatorGradient on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_skyGradient(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EnvironmentUpdater environmentUpdater = (EnvironmentUpdater)obj;
			UnityEngine.Color skyGradient = environmentUpdater.skyGradient;
			ToLua.Push(L, skyGradient);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index skyGradient on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		int result;
		try
		{
			// Instance is static, so this getter needs no receiver and never reads the stack
			// contents.
			ToLua.Push(L, EnvironmentUpdater.Instance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_groundGradient(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EnvironmentUpdater environmentUpdater = (EnvironmentUpdater)obj;
			// ToColor converts the Lua value at index 2. No argument-count check is made, so any
			// extra values are ignored.
			UnityEngine.Color groundGradient = ToLua.ToColor(L, 2);
			environmentUpdater.groundGradient = groundGradient;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index groundGradient on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_equatorGradient(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EnvironmentUpdater environmentUpdater = (EnvironmentUpdater)obj;
			UnityEngine.Color equatorGradient = ToLua.ToColor(L, 2);
			environmentUpdater.equatorGradient = equatorGradient;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index equatorGradient on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_skyGradient(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EnvironmentUpdater environmentUpdater = (EnvironmentUpdater)obj;
			UnityEngine.Color skyGradient = ToLua.ToColor(L, 2);
			environmentUpdater.skyGradient = skyGradient;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index skyGradient on a nil value");
		}
		return result;
	}
}

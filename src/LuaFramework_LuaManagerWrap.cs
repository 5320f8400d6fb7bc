/*
 * Exposes the Lua manager to scripts as a subclass of Manager. It has two fixed-arity methods,
 * InitStart and LuaGC, a variadic CallFunction that forwards a string and any further arguments
 * and returns an object array, and the equality and string metamethods.
 */
using System;
using LuaInterface;

public class LuaFramework_LuaManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.LuaManager), typeof(Manager), null);
		L.RegFunction("InitStart", InitStart);
		L.RegFunction("CallFunction", CallFunction);
		L.RegFunction("LuaGC", LuaGC);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitStart(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaManager obj = (LuaFramework.LuaManager)ToLua.CheckObject<LuaFramework.LuaManager>(L, 1);
			obj.InitStart();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallFunction(IntPtr L)
	{
		try
		{
			// CallFunction takes a variable number of arguments, so it checks only a lower bound.
			// Slot 1 is the manager, slot 2 a string, and every value after slot 2 is collected
			// into an object array. For example, a call with the manager, "Init", 5 and true has
			// count 4, so ToParamsObject reads 2 values starting at slot 3; with exactly 2
			// arguments it reads 0.
			int count = LuaDLL.lua_gettop(L);
			if (count >= 2)
			{
				LuaFramework.LuaManager obj = (LuaFramework.LuaManager)ToLua.CheckObject<LuaFramework.LuaManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				object[] arg1 = ToLua.ToParamsObject(L, 3, count - 2);
				object[] o = obj.CallFunction(arg0, arg1);
				// The object array from CallFunction is pushed as a single value, not spread into
				// several Lua results.
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Fewer than two arguments raise a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.LuaManager.CallFunction");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaGC(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaManager obj = (LuaFramework.LuaManager)ToLua.CheckObject<LuaFramework.LuaManager>(L, 1);
			obj.LuaGC();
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

/*
 * Exposes LuaFramework.TaskManager to Lua with Manager as its base type, adding one method,
 * ScheduleOnce, plus the __eq and __tostring metamethods. Each callback reads its arguments off
 * the Lua stack, calls the C# member, pushes any result, and returns how many values it pushed.
 */
using System;
using LuaInterface;

public class LuaFramework_TaskManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.TaskManager), typeof(Manager), null);
		L.RegFunction("ScheduleOnce", ScheduleOnce);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScheduleOnce(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.TaskManager obj = (LuaFramework.TaskManager)ToLua.CheckObject<LuaFramework.TaskManager>(L, 1);
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			// Lua numbers arrive as doubles and are narrowed to float here, so a delay of 0.1
			// becomes the nearest float, about 0.100000001.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			LuaFramework.CallFuncTask o = obj.ScheduleOnce(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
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

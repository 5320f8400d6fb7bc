/*
 * Binds the PhoneLocationUtil MonoBehaviour to Lua, exposing two location lookups, equality,
 * string conversion and a readable and writable static Instance. The lookup callbacks choose among
 * C# overloads by counting the values on the Lua stack, with self counted as the first. Callbacks
 * are converted to Action delegates, and exceptions become Lua errors.
 */
using System;
using LuaInterface;

public class PhoneLocationUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PhoneLocationUtil), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetPhoneLocation", GetPhoneLocation);
		L.RegFunction("GetLocationByLngLat", GetLocationByLngLat);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Instance gets both a getter and a setter, so Lua can read and replace the static
		// reference.
		L.RegVar("Instance", get_Instance, set_Instance);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPhoneLocation(IntPtr L)
	{
		try
		{
			// The count includes self: obj:GetPhoneLocation() gives 1 and calls the no-callback
			// overload, obj:GetPhoneLocation(cb) gives 2 and passes cb as Action<string>, and any
			// other count raises an error.
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				PhoneLocationUtil obj = (PhoneLocationUtil)ToLua.CheckObject<PhoneLocationUtil>(L, 1);
				obj.GetPhoneLocation();
				return 0;
			}
			else if (count == 2)
			{
				PhoneLocationUtil obj = (PhoneLocationUtil)ToLua.CheckObject<PhoneLocationUtil>(L, 1);
				System.Action<string> arg0 = (System.Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 2);
				obj.GetPhoneLocation(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PhoneLocationUtil.GetPhoneLocation");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocationByLngLat(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Three overloads are picked by count: 2 is self plus string, 3 adds an Action<string>
			// callback, and 4 adds a number after it; fewer than 2 or more than 4 raises an error.
			if (count == 2)
			{
				PhoneLocationUtil obj = (PhoneLocationUtil)ToLua.CheckObject<PhoneLocationUtil>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.GetLocationByLngLat(arg0);
				return 0;
			}
			else if (count == 3)
			{
				PhoneLocationUtil obj = (PhoneLocationUtil)ToLua.CheckObject<PhoneLocationUtil>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action<string> arg1 = (System.Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 3);
				obj.GetLocationByLngLat(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				PhoneLocationUtil obj = (PhoneLocationUtil)ToLua.CheckObject<PhoneLocationUtil>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action<string> arg1 = (System.Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 3);
				// The Lua number is cast to int, which truncates toward zero, so 2.9 becomes 2 and
				// -1.5 becomes -1.
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				obj.GetLocationByLngLat(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PhoneLocationUtil.GetLocationByLngLat");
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
			// Pushes whatever the static field currently holds, which Lua receives as nil when it
			// is unset.
			ToLua.Push(L, PhoneLocationUtil.Instance);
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
			// For the setter, index 1 holds the table being assigned into and the new value sits
			// at index 2; it has to be a PhoneLocationUtil.
			PhoneLocationUtil arg0 = (PhoneLocationUtil)ToLua.CheckObject<PhoneLocationUtil>(L, 2);
			PhoneLocationUtil.Instance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

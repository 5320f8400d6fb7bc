/*
 * Exposes UIMoveTool's static CreateMoveLine and CreateMove3DLine to Lua, plus equality and string
 * conversion. Both wrappers pick an overload purely by argument count: three values (GameObject,
 * Vector3, number), four adding a boolean, five adding an Action. Any other count raises an error
 * naming the method. Nothing is pushed back, so Lua receives no return value.
 */
using System;
using LuaInterface;

public class UIMoveToolWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIMoveTool), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("CreateMoveLine", CreateMoveLine);
		L.RegFunction("CreateMove3DLine", CreateMove3DLine);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateMoveLine(IntPtr L)
	{
		try
		{
			// Dispatch looks at the count alone, not the types: with four arguments the fourth is
			// checked as a boolean rather than matched against another overload.
			int count = LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				// StackTraits<Vector3>.Check reads the Lua value at index 2 into a Vector3 struct.
				UnityEngine.Vector3 arg1 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				UIMoveTool.CreateMoveLine(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				UnityEngine.Vector3 arg1 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				UIMoveTool.CreateMoveLine(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				UnityEngine.Vector3 arg1 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				// The Lua function is converted into a System.Action, so UIMoveTool receives a C#
				// delegate; a value that cannot be converted raises an error before the call.
				System.Action arg4 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
				UIMoveTool.CreateMoveLine(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// For example, CreateMoveLine(go, v) with two arguments, or a call with six, lands
				// here and raises this message.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UIMoveTool.CreateMoveLine");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateMove3DLine(IntPtr L)
	{
		try
		{
			// Same count-based choice of overload as CreateMoveLine: 3, 4 or 5 arguments,
			// otherwise an error.
			int count = LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				UnityEngine.Vector3 arg1 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				UIMoveTool.CreateMove3DLine(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				UnityEngine.Vector3 arg1 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				UIMoveTool.CreateMove3DLine(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				UnityEngine.Vector3 arg1 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				System.Action arg4 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
				UIMoveTool.CreateMove3DLine(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UIMoveTool.CreateMove3DLine");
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
			// Unity's == operator decides equality, so two wrappers of the same Unity object
			// compare equal.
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

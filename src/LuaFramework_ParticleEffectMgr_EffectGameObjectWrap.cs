/*
 * Exposes LuaFramework.ParticleEffectMgr.EffectGameObject to Lua through the ToLua binding layer.
 * Register must run against a LuaState before any Lua code can create or touch the type. It
 * installs a New constructor, a tostring hook and one getter and setter pair for each field. Each
 * callback receives the raw Lua state, reads its arguments from fixed stack slots, works on the C#
 * object and returns how many values it pushed back. Accessors take the target object from slot 1,
 * and setters take the new value from slot 2. Any exception becomes a Lua error instead of
 * escaping the callback.
 */
using System;
using LuaInterface;

public class LuaFramework_ParticleEffectMgr_EffectGameObjectWrap
{
	/// <summary>
	/// Registers the type with System.Object as its base type. Thirteen fields are bound, and each
	/// one gets both a getter and a setter, so every field is readable and writable from Lua. The
	/// strings given to RegVar are the names Lua scripts index, so renaming one breaks every script
	/// that uses the old name.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.ParticleEffectMgr.EffectGameObject), typeof(object), null);
		// New maps to the constructor wrapper below, which picks an overload only by how many
		// arguments Lua passed.
		L.RegFunction("New", _CreateEffectGameObject);
		// Routes Lua's tostring on an instance through ToLua's shared helper.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("effect", get_effect, set_effect);
		L.RegVar("delay", get_delay, set_delay);
		L.RegVar("durationTime", get_durationTime, set_durationTime);
		L.RegVar("stopTime", get_stopTime, set_stopTime);
		L.RegVar("alreadyTime", get_alreadyTime, set_alreadyTime);
		L.RegVar("isCallStopFunc", get_isCallStopFunc, set_isCallStopFunc);
		L.RegVar("isCallStartFunc", get_isCallStartFunc, set_isCallStartFunc);
		L.RegVar("isClear", get_isClear, set_isClear);
		L.RegVar("startFunc", get_startFunc, set_startFunc);
		L.RegVar("endFunc", get_endFunc, set_endFunc);
		L.RegVar("stopFunc", get_stopFunc, set_stopFunc);
		L.RegVar("parent", get_parent, set_parent);
		L.RegVar("position", get_position, set_position);
		L.EndClass();
	}

	/// <summary>
	/// Constructor entry point for Lua's New. lua_gettop returns the number of arguments on the
	/// stack, and that count alone selects the overload. Six is the base form, and 7, 8 and 9 each
	/// append one more Action&lt;GameObject, EffectGameObject&gt; callback. No matching by type
	/// happens, so a 7-argument call whose seventh value is not a function fails in CheckDelegate
	/// and does not fall back to another form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEffectGameObject(IntPtr L)
	{
		try
		{
			// Example: New(go, 0.5, 2, 1, someTransform, pos) gives a count of 6 and takes the
			// first branch. Adding one function gives 7 and the second branch.
			int count = LuaDLL.lua_gettop(L);
			if (count == 6)
			{
				// Slots 1 to 6 are read the same way in every branch: a GameObject, three numbers,
				// a Transform and a Vector3. Each Check call throws when its slot holds the wrong
				// type, and the catch at the bottom turns that into a Lua error.
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				// luaL_checknumber returns a double, and the cast narrows it to float, so any
				// precision beyond a float's is dropped before the constructor sees the value.
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Transform arg4 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 5);
				UnityEngine.Vector3 arg5 = StackTraits<UnityEngine.Vector3>.Check(L, 6);
				LuaFramework.ParticleEffectMgr.EffectGameObject o = new LuaFramework.ParticleEffectMgr.EffectGameObject(arg0, arg1, arg2, arg3, arg4, arg5);
				// PushObject hands the new instance to Lua as userdata. Returning 1 tells Lua that
				// exactly one result is on the stack.
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 7)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Transform arg4 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 5);
				UnityEngine.Vector3 arg5 = StackTraits<UnityEngine.Vector3>.Check(L, 6);
				// Slot 7 is converted into an Action<GameObject, EffectGameObject>. When it holds
				// a Lua function, the delegate that CheckDelegate returns invokes that function
				// when the C# side calls it.
				System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> arg6 = (System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>(L, 7);
				LuaFramework.ParticleEffectMgr.EffectGameObject o = new LuaFramework.ParticleEffectMgr.EffectGameObject(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 8)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Transform arg4 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 5);
				UnityEngine.Vector3 arg5 = StackTraits<UnityEngine.Vector3>.Check(L, 6);
				System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> arg6 = (System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>(L, 7);
				// The eighth argument is read exactly like the seventh, and both callbacks go to
				// the constructor in stack order.
				System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> arg7 = (System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>(L, 8);
				LuaFramework.ParticleEffectMgr.EffectGameObject o = new LuaFramework.ParticleEffectMgr.EffectGameObject(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 9)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Transform arg4 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 5);
				UnityEngine.Vector3 arg5 = StackTraits<UnityEngine.Vector3>.Check(L, 6);
				System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> arg6 = (System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>(L, 7);
				System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> arg7 = (System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>(L, 8);
				// This 9-argument form adds a third callback from slot 9. It is the longest form,
				// so 10 or more arguments end up in the error branch.
				System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> arg8 = (System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>(L, 9);
				LuaFramework.ParticleEffectMgr.EffectGameObject o = new LuaFramework.ParticleEffectMgr.EffectGameObject(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any count outside 6 to 9, including a bare New(), raises this Lua error that
				// names the constructor.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.ParticleEffectMgr.EffectGameObject.New");
			}
		}
		catch (Exception e)
		{
			// Exceptions from a Check call or from the constructor itself are converted into a Lua
			// error here, so they surface in the calling script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This getter shows the pattern every field below follows. Slot 1 holds the receiver, ToObject
	/// fetches it without a type check, and the explicit cast throws if it is some other type. o is
	/// declared outside the try so the catch can pass the fetched receiver, possibly null, to
	/// toluaL_exception together with the message for indexing nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_effect(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			// A GameObject is a reference type, so it goes out through ToLua.Push. position
			// further down uses PushValue instead because Vector3 is a struct.
			UnityEngine.GameObject ret = obj.effect;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index effect on a nil value");
		}
	}

	/// <summary>
	/// This setter shows the pattern every field below follows. Slot 1 is the receiver and slot 2
	/// the new value. The value is checked before the assignment, so a wrongly typed value throws
	/// and leaves the field unchanged. Returning 0 means the assignment gives Lua nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_effect(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.effect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index effect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_delay(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			float ret = obj.delay;
			// The float is pushed as a Lua number, so Lua sees its widened double value.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index delay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_delay(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			// This is the same float narrowing as in the constructor: a Lua value such as 0.1 is
			// stored as the nearest float, and reading it back may not compare equal to 0.1 in
			// Lua.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.delay = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index delay on a nil value");
		}
	}

	/// <summary>
	/// The durationTime, stopTime and alreadyTime pairs repeat the delay pair exactly. They differ
	/// only in the field they read or write.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_durationTime(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			float ret = obj.durationTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index durationTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_durationTime(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.durationTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index durationTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stopTime(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			float ret = obj.stopTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index stopTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stopTime(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.stopTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index stopTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_alreadyTime(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			float ret = obj.alreadyTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index alreadyTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_alreadyTime(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.alreadyTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index alreadyTime on a nil value");
		}
	}

	/// <summary>
	/// Flags go back to Lua as real booleans through lua_pushboolean, not as numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isCallStopFunc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			bool ret = obj.isCallStopFunc;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isCallStopFunc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isCallStopFunc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			// luaL_checkboolean throws unless slot 2 holds a boolean, so assigning a non-boolean
			// such as nil or 0 raises an error instead of storing false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isCallStopFunc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isCallStopFunc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isCallStartFunc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			bool ret = obj.isCallStartFunc;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isCallStartFunc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isCallStartFunc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isCallStartFunc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isCallStartFunc on a nil value");
		}
	}

	/// <summary>
	/// isClear uses the same boolean getter and setter pair as the two flags above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isClear(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			bool ret = obj.isClear;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isClear on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isClear(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isClear = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isClear on a nil value");
		}
	}

	/// <summary>
	/// Returns the stored callback delegate to Lua through ToLua.Push, using the same delegate type
	/// the constructor accepts in slots 7 to 9.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startFunc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> ret = obj.startFunc;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startFunc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startFunc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			// Plain assignment replaces the whole delegate instead of adding to it, so
			// obj.startFunc = f from Lua drops any handler stored earlier.
			System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> arg0 = (System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>(L, 2);
			obj.startFunc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startFunc on a nil value");
		}
	}

	/// <summary>
	/// The endFunc and stopFunc pairs use the same delegate type and the same replace-on-assign
	/// behaviour as startFunc.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_endFunc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> ret = obj.endFunc;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endFunc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_endFunc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> arg0 = (System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>(L, 2);
			obj.endFunc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endFunc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stopFunc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> ret = obj.stopFunc;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index stopFunc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stopFunc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject> arg0 = (System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>(L, 2);
			obj.stopFunc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index stopFunc on a nil value");
		}
	}

	/// <summary>
	/// parent is a Transform reference, so the getter hands Lua the same Transform object that the
	/// C# side holds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_parent(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			UnityEngine.Transform ret = obj.parent;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index parent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_parent(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			// Slot 2 must hold a Transform. A GameObject is rejected even though it owns a
			// Transform, so Lua must pass go.transform.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.parent = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index parent on a nil value");
		}
	}

	/// <summary>
	/// ret is already a copy of the struct. Changes made to the pushed vector in Lua never reach
	/// the field, so Lua must assign obj.position again for an edit to take effect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			UnityEngine.Vector3 ret = obj.position;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_position(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ParticleEffectMgr.EffectGameObject obj = (LuaFramework.ParticleEffectMgr.EffectGameObject)o;
			// StackTraits<Vector3>.Check reads slot 2 as a whole Vector3. The field is replaced in
			// one assignment, so Lua cannot change a single component in place.
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
			obj.position = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}
}

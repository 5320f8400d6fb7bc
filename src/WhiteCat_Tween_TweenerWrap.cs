/*
 * Exposes the Tweener component to Lua through ToLua: Register declares the class with
 * ScriptableComponentWithEditor as its Lua base and maps each bound method, field and event name
 * to one of the static callbacks below. Callbacks follow the Lua C-function contract: arguments
 * sit on the stack from slot 1 (the instance, for colon calls) and the returned int is how many
 * results were pushed. Most of them catch exceptions and hand them to toluaL_exception instead of
 * letting them escape. The two events act write-only from Lua: their getters push a placeholder
 * and their setters add or remove a handler.
 */
using System;
using LuaInterface;

public class WhiteCat_Tween_TweenerWrap
{
	/// <summary>
	/// Names registered between BeginClass and EndClass are attached to Tweener's Lua class, so any
	/// new binding belongs inside that pair.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The second type makes ScriptableComponentWithEditor the Lua base, so names missing from
		// Tweener's own table are looked up there.
		L.BeginClass(typeof(global::WhiteCat.Tween.Tweener), typeof(global::WhiteCat.ScriptableComponentWithEditor));
		L.RegFunction("GetForwardToEnding", GetForwardToEnding);
		L.RegFunction("GetBackToBeginning", GetBackToBeginning);
		L.RegFunction("RecordAnimationStates", RecordAnimationStates);
		L.RegFunction("RestoreAnimationStates", RestoreAnimationStates);
		L.RegFunction("ReverseDirection", ReverseDirection);
		L.RegFunction("PlayForward", PlayForward);
		L.RegFunction("PlayBackward", PlayBackward);
		// __eq is the Lua metamethod behind ==, and __tostring lets tostring() and print show the
		// object through ToLua's shared helper.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter: a Lua field read calls the first, and an
		// assignment calls the second with the new value in slot 2.
		L.RegVar("startDelay", get_startDelay, set_startDelay);
		L.RegVar("duration", get_duration, set_duration);
		L.RegVar("enterDelay", get_enterDelay, set_enterDelay);
		L.RegVar("wrapMode", get_wrapMode, set_wrapMode);
		L.RegVar("playMode", get_playMode, set_playMode);
		L.RegVar("updateMode", get_updateMode, set_updateMode);
		L.RegVar("timeMode", get_timeMode, set_timeMode);
		L.RegVar("isForward", get_isForward, set_isForward);
		L.RegVar("normalizedTime", get_normalizedTime, set_normalizedTime);
		// The events are registered as variables rather than functions, which is why their
		// accessors below deal in EventObject values instead of delegates.
		L.RegVar("onForwardToEnding", get_onForwardToEnding, set_onForwardToEnding);
		L.RegVar("onBackToBeginning", get_onBackToBeginning, set_onBackToBeginning);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetForwardToEnding(IntPtr L)
	{
		try
		{
			// Exactly one argument, the Tweener itself, is accepted; CheckArgsCount raises a Lua
			// error for any other count.
			ToLua.CheckArgsCount(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)ToLua.CheckObject<global::WhiteCat.Tween.Tweener>(L, 1);
			global::UnityEngine.Events.UnityEvent o = obj.GetForwardToEnding();
			// PushObject wraps the returned UnityEvent as userdata, and one result is reported to
			// Lua.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBackToBeginning(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)ToLua.CheckObject<global::WhiteCat.Tween.Tweener>(L, 1);
			// Same shape as GetForwardToEnding: one checked instance in, one UnityEvent pushed
			// out.
			global::UnityEngine.Events.UnityEvent o = obj.GetBackToBeginning();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RecordAnimationStates(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)ToLua.CheckObject<global::WhiteCat.Tween.Tweener>(L, 1);
			// The wrapper keeps no state between RecordAnimationStates and RestoreAnimationStates;
			// any pairing of the two calls is left to Tweener and the Lua caller.
			obj.RecordAnimationStates();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RestoreAnimationStates(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)ToLua.CheckObject<global::WhiteCat.Tween.Tweener>(L, 1);
			obj.RestoreAnimationStates();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReverseDirection(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)ToLua.CheckObject<global::WhiteCat.Tween.Tweener>(L, 1);
			// No result is pushed back, so a caller wanting the direction afterwards has to read
			// the isForward field separately.
			obj.ReverseDirection();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayForward(IntPtr L)
	{
		try
		{
			// Overloads are told apart by stack size alone, and the count includes the instance:
			// tweener:PlayForward() gives 1, tweener:PlayForward(0.5) gives 2.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)ToLua.CheckObject<global::WhiteCat.Tween.Tweener>(L, 1);
				// With only the instance given, 0f is passed; changing this value changes what a
				// bare PlayForward() does from Lua.
				obj.PlayForward(0f);
				return 0;
			}
			else if (count == 2)
			{
				global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)ToLua.CheckObject<global::WhiteCat.Tween.Tweener>(L, 1);
				// A non-number in slot 2 raises a Lua error here, before PlayForward is called.
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				obj.PlayForward(arg0);
				return 0;
			}
			else
			{
				// Any other count, such as 0 from a dot call with no arguments or 3 from an extra
				// argument, ends here with a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: WhiteCat.Tween.Tweener.PlayForward");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayBackward(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)ToLua.CheckObject<global::WhiteCat.Tween.Tweener>(L, 1);
				// The bare call defaults to 1f here, unlike PlayForward's 0f, so the two defaults
				// must not be copied across when editing either branch.
				obj.PlayBackward(1f);
				return 0;
			}
			else if (count == 2)
			{
				global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)ToLua.CheckObject<global::WhiteCat.Tween.Tweener>(L, 1);
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				obj.PlayBackward(arg0);
				return 0;
			}
			else
			{
				// Counts other than 1 or 2 fail the same way as in PlayForward.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: WhiteCat.Tween.Tweener.PlayBackward");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check; a value that is not a UnityEngine.Object in either slot
			// makes the cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed component and a nil
			// argument compare equal.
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
	private static int get_startDelay(IntPtr L)
	{
		// o lives outside the try so the catch can pass whatever was read from slot 1 (null when
		// slot 1 was nil) to toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Getters use an unchecked read and cast: a wrong type throws InvalidCastException,
			// and a null instance throws NullReferenceException at the field access, both landing
			// in the catch.
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			float ret = obj.startDelay;
			// The float widens to a Lua number; startDelay, duration, enterDelay and
			// normalizedTime all cross the boundary this way.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startDelay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_duration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			float ret = obj.duration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enterDelay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			float ret = obj.enterDelay;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enterDelay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_wrapMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			global::WhiteCat.Tween.WrapMode ret = obj.wrapMode;
			// Enum values go through ToLua.Push instead of lua_pushnumber, and set_wrapMode reads
			// them back with a typed CheckObject, so both directions use ToLua's enum handling.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index wrapMode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_playMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			global::WhiteCat.Tween.PlayMode ret = obj.playMode;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index playMode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_updateMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			global::WhiteCat.UpdateMode ret = obj.updateMode;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index updateMode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_timeMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			global::WhiteCat.TimeMode ret = obj.timeMode;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeMode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isForward(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			bool ret = obj.isForward;
			// The bool maps straight to a Lua true or false.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isForward on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_normalizedTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			float ret = obj.normalizedTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index normalizedTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onForwardToEnding(IntPtr L)
	{
		// The instance is never read: a fresh EventObject carrying only the delegate type is
		// pushed every time, so Lua cannot see the current handlers through this getter.
		ToLua.Push(L, new EventObject(typeof(global::UnityEngine.Events.UnityAction)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onBackToBeginning(IntPtr L)
	{
		// Same placeholder as onForwardToEnding; the two getters differ only in the name they are
		// registered under.
		ToLua.Push(L, new EventObject(typeof(global::UnityEngine.Events.UnityAction)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_startDelay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			// The value is checked before the assignment, so a non-number in slot 2 leaves
			// startDelay unchanged.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.startDelay = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startDelay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_duration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.duration = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enterDelay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.enterDelay = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enterDelay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_wrapMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			// CheckObject with the enum type raises an error for a value of another type before
			// the field is written.
			global::WhiteCat.Tween.WrapMode arg0 = (global::WhiteCat.Tween.WrapMode)ToLua.CheckObject(L, 2, typeof(global::WhiteCat.Tween.WrapMode));
			obj.wrapMode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index wrapMode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_playMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			global::WhiteCat.Tween.PlayMode arg0 = (global::WhiteCat.Tween.PlayMode)ToLua.CheckObject(L, 2, typeof(global::WhiteCat.Tween.PlayMode));
			obj.playMode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index playMode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_updateMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			global::WhiteCat.UpdateMode arg0 = (global::WhiteCat.UpdateMode)ToLua.CheckObject(L, 2, typeof(global::WhiteCat.UpdateMode));
			obj.updateMode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index updateMode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_timeMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			global::WhiteCat.TimeMode arg0 = (global::WhiteCat.TimeMode)ToLua.CheckObject(L, 2, typeof(global::WhiteCat.TimeMode));
			obj.timeMode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeMode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isForward(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			// luaL_checkboolean requires a boolean in slot 2, and the assignment happens only
			// after that check passes.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isForward = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isForward on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_normalizedTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// The value is stored as given with no clamping here, so any range rule for
			// normalizedTime is Tweener's own.
			obj.normalizedTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index normalizedTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onForwardToEnding(IntPtr L)
	{
		try
		{
			// Event setters read the instance with a typed CheckObject, unlike the field setters,
			// and their catch passes no nil-index message.
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)ToLua.CheckObject(L, 1, typeof(global::WhiteCat.Tween.Tweener));
			EventObject arg0 = null;

			// Slot 2 has to be userdata; a plain Lua function or nil assigned directly to the
			// event is rejected with the message below.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// A userdata of another type makes this cast throw, which the catch reports as a
				// Lua error.
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'WhiteCat.Tween.Tweener.onForwardToEnding' can only appear on the left hand side of += or -= when used outside of the type 'WhiteCat.Tween.Tweener'");
			}

			// op selects the direction: Add appends the handler with +=, Sub removes it with -=,
			// and func is cast to UnityAction, which throws if it holds another delegate type.
			if (arg0.op == EventOp.Add)
			{
				global::UnityEngine.Events.UnityAction op = (global::UnityEngine.Events.UnityAction)arg0.func;
				obj.onForwardToEnding += op;
			}
			else if (arg0.op == EventOp.Sub)
			{
				global::UnityEngine.Events.UnityAction op = (global::UnityEngine.Events.UnityAction)arg0.func;
				obj.onForwardToEnding -= op;
			}

			// An EventObject whose op is neither Add nor Sub changes nothing and still returns 0
			// results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onBackToBeginning(IntPtr L)
	{
		try
		{
			// Mirrors set_onForwardToEnding step for step for the onBackToBeginning event; a
			// change to one setter needs the same change in the other.
			global::WhiteCat.Tween.Tweener obj = (global::WhiteCat.Tween.Tweener)ToLua.CheckObject(L, 1, typeof(global::WhiteCat.Tween.Tweener));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'WhiteCat.Tween.Tweener.onBackToBeginning' can only appear on the left hand side of += or -= when used outside of the type 'WhiteCat.Tween.Tweener'");
			}

			if (arg0.op == EventOp.Add)
			{
				global::UnityEngine.Events.UnityAction op = (global::UnityEngine.Events.UnityAction)arg0.func;
				obj.onBackToBeginning += op;
			}
			else if (arg0.op == EventOp.Sub)
			{
				global::UnityEngine.Events.UnityAction op = (global::UnityEngine.Events.UnityAction)arg0.func;
				obj.onBackToBeginning -= op;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

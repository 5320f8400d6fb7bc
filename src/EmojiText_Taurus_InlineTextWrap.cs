/*
 * Exposes the UI text component EmojiText.Taurus.InlineText to Lua through ToLua. Register
 * declares the class with UnityEngine.UI.Text as its Lua base and binds each Lua name to one of
 * the static callbacks below. Lua then invokes those callbacks with the raw state pointer. Each
 * callback reads fixed stack slots, with index 1 holding the instance and index 2 holding the
 * argument or new value. It forwards the call to the component, pushes any result and returns how
 * many values it pushed. Any C# exception is caught and raised as a Lua error so it does not cross
 * the native boundary.
 */
using System;
using LuaInterface;

public class EmojiText_Taurus_InlineTextWrap
{
	public static void Register(LuaState L)
	{
		// Every registration must sit between BeginClass and EndClass. Naming Text as the base
		// ties this class to that type's Lua registration for members not listed here.
		L.BeginClass(typeof(EmojiText.Taurus.InlineText), typeof(UnityEngine.UI.Text), null);
		L.RegFunction("OnPointerClick", OnPointerClick);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("OnHrefClick", get_OnHrefClick, set_OnHrefClick);
		L.RegVar("_text", get__text, set__text);
		L.RegVar("actionText", get_actionText, set_actionText);
		L.RegVar("text", get_text, set_text);
		// preferredWidth and preferredHeight get a null setter, so Lua can read them but cannot
		// assign them.
		L.RegVar("preferredWidth", get_preferredWidth, null);
		L.RegVar("preferredHeight", get_preferredHeight, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerClick(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two stack values are required: the component at index 1 and the
			// PointerEventData at index 2. CheckObject raises a Lua error if either one has the
			// wrong type.
			ToLua.CheckArgsCount(L, 2);
			EmojiText.Taurus.InlineText inlineText = (EmojiText.Taurus.InlineText)ToLua.CheckObject<EmojiText.Taurus.InlineText>(L, 1);
			UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			inlineText.OnPointerClick(eventData);
			// Returning zero tells Lua the call leaves no results on the stack.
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
			// Both operands go through UnityEngine.Object's == operator, so a destroyed component
			// compares equal to nil and not only by reference. An operand that is not a
			// UnityEngine.Object fails the cast and becomes a Lua error.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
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
	private static int get_OnHrefClick(IntPtr L)
	{
		// obj is declared outside the try so the catch can hand whatever sat at index 1 to
		// toluaL_exception, together with the nil-index message.
		object obj = null;
		int result;
		try
		{
			// Getters read only index 1 and do not check the argument count. A nil or wrong-typed
			// receiver makes the cast or the member access throw, and the catch reports it.
			obj = ToLua.ToObject(L, 1);
			EmojiText.Taurus.InlineText inlineText = (EmojiText.Taurus.InlineText)obj;
			EmojiText.Taurus.InlineText.HrefClickEvent hrefClickEvent = inlineText.OnHrefClick;
			// HrefClickEvent is pushed as an object reference, while actionText below goes through
			// the delegate overload of Push.
			ToLua.PushObject(L, hrefClickEvent);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OnHrefClick on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__text(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EmojiText.Taurus.InlineText inlineText = (EmojiText.Taurus.InlineText)obj;
			string s = inlineText._text;
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index _text on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_actionText(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EmojiText.Taurus.InlineText inlineText = (EmojiText.Taurus.InlineText)obj;
			Action<EmojiText.Taurus.InlineText> action = inlineText.actionText;
			ToLua.Push(L, action);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index actionText on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_text(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EmojiText.Taurus.InlineText inlineText = (EmojiText.Taurus.InlineText)obj;
			string s = inlineText.text;
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index text on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_preferredWidth(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EmojiText.Taurus.InlineText inlineText = (EmojiText.Taurus.InlineText)obj;
			float d = inlineText.preferredWidth;
			// lua_pushnumber takes a double, so the float is widened; for example, 120.5f arrives
			// in Lua as 120.5.
			LuaDLL.lua_pushnumber(L, (double)d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index preferredWidth on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_preferredHeight(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EmojiText.Taurus.InlineText inlineText = (EmojiText.Taurus.InlineText)obj;
			float d = inlineText.preferredHeight;
			LuaDLL.lua_pushnumber(L, (double)d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index preferredHeight on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnHrefClick(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EmojiText.Taurus.InlineText inlineText = (EmojiText.Taurus.InlineText)obj;
			// The new value is checked as an object of type HrefClickEvent, while set_actionText
			// accepts its value through CheckDelegate.
			EmojiText.Taurus.InlineText.HrefClickEvent onHrefClick = (EmojiText.Taurus.InlineText.HrefClickEvent)ToLua.CheckObject<EmojiText.Taurus.InlineText.HrefClickEvent>(L, 2);
			inlineText.OnHrefClick = onHrefClick;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index OnHrefClick on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__text(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EmojiText.Taurus.InlineText inlineText = (EmojiText.Taurus.InlineText)obj;
			string text = ToLua.CheckString(L, 2);
			inlineText._text = text;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index _text on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_actionText(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EmojiText.Taurus.InlineText inlineText = (EmojiText.Taurus.InlineText)obj;
			// CheckDelegate turns the Lua value at index 2 into an Action<InlineText>, so a Lua
			// function can be assigned to this field.
			Action<EmojiText.Taurus.InlineText> actionText = (Action<EmojiText.Taurus.InlineText>)ToLua.CheckDelegate<Action<EmojiText.Taurus.InlineText>>(L, 2);
			inlineText.actionText = actionText;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index actionText on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_text(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EmojiText.Taurus.InlineText inlineText = (EmojiText.Taurus.InlineText)obj;
			// CheckString raises a Lua error when index 2 cannot be read as a string. The error is
			// raised before the assignment, so a failed set leaves text unchanged.
			string text = ToLua.CheckString(L, 2);
			inlineText.text = text;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index text on a nil value");
		}
		return result;
	}
}

/// <summary>
/// Exposes the Lua-facing methods of LuaFramework.PanelManager to scripts running in a ToLua state.
/// Register opens a class table for PanelManager, based on Manager, and binds each Lua-visible name
/// to a static callback. It then closes the table. Every callback reads the Lua stack in the same
/// way: slot 1 holds the PanelManager instance (self, supplied by Lua's colon-call syntax), and the
/// later slots hold the arguments in declaration order. It calls the matching manager method and
/// returns the count of values it pushed back. Where the manager has overloads, lua_gettop picks
/// one by the number of stack slots. A managed exception is not allowed to cross into native Lua;
/// it is caught and passed to toluaL_exception.
/// </summary>
public class LuaFramework_PanelManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class table and names Manager as its base type, so every
		// RegFunction call below must come after this line and before EndClass. Without them, the
		// bindings would not land in PanelManager's table.
		L.BeginClass(typeof(LuaFramework.PanelManager), typeof(Manager));
		// Each string is the member name Lua scripts use, and the delegate is the static callback
		// below that handles it. Renaming a string changes the script-side API without touching
		// the C# method names.
		L.RegFunction("CreatePanel", CreatePanel);
		L.RegFunction("ClosePanel", ClosePanel);
		L.RegFunction("DirectClosePanel", DirectClosePanel);
		L.RegFunction("IsShowPanel", IsShowPanel);
		L.RegFunction("IsHavePanel", IsHavePanel);
		L.RegFunction("PrePanelLoadAsset", PrePanelLoadAsset);
		L.RegFunction("ShowResourceLoadingPanel", ShowResourceLoadingPanel);
		L.RegFunction("HideResourceLoadingPanel", HideResourceLoadingPanel);
		L.RegFunction("OpenResourceLoadingPanel", OpenResourceLoadingPanel);
		L.RegFunction("ShowPanelAndHideAll", ShowPanelAndHideAll);
		L.RegFunction("ShowPanelAndHideAllWithoutPanels", ShowPanelAndHideAllWithoutPanels);
		L.RegFunction("ShowPanelAndCloseAll", ShowPanelAndCloseAll);
		L.RegFunction("ShowPanelWithLoading", ShowPanelWithLoading);
		L.RegFunction("ShowPanelWithLoadingAndCallback", ShowPanelWithLoadingAndCallback);
		L.RegFunction("JustShowPanelWithLoading", JustShowPanelWithLoading);
		L.RegFunction("ShowPanelWithCallback", ShowPanelWithCallback);
		L.RegFunction("RefreshPanelRecord", RefreshPanelRecord);
		L.RegFunction("GetCurrentPanelRecord", GetCurrentPanelRecord);
		L.RegFunction("GetLastPanelRecord", GetLastPanelRecord);
		L.RegFunction("ShowPanel", ShowPanel);
		L.RegFunction("UpdatePanel", UpdatePanel);
		L.RegFunction("HidePanel", HidePanel);
		L.RegFunction("HideAllPanel", HideAllPanel);
		L.RegFunction("HideAllPanelWithout", HideAllPanelWithout);
		L.RegFunction("CloseAllPanelWithout", CloseAllPanelWithout);
		L.RegFunction("HideAllPanelWithoutPanels", HideAllPanelWithoutPanels);
		L.RegFunction("CloseAll", CloseAll);
		L.RegFunction("GetPanelWidget", GetPanelWidget);
		L.RegFunction("GetPanelItem", GetPanelItem);
		L.RegFunction("GetWidgetFromObj", GetWidgetFromObj);
		L.RegFunction("IsOpenPanel", IsOpenPanel);
		// Binds the Lua __eq metamethod to op_Equality, so `==` between two wrapped objects of
		// this class in Lua uses Unity's object equality rather than raw userdata identity.
		L.RegFunction("__eq", op_Equality);
		// __tostring uses ToLua's shared op_ToString, so printing a manager in Lua shows its
		// managed string form.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Closes the class table opened by BeginClass; no further RegFunction calls belong to this
		// class after it.
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks this static method as a native callback, which
	/// ahead-of-time compiled Unity builds need so the Lua runtime can call it through a function
	/// pointer. Every callback in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreatePanel(System.IntPtr L)
	{
		try
		{
			// Five slots are required: self plus the four parameters. Any other count raises a Lua
			// error through the catch block, before the manager is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			// CheckObject verifies that slot 1 holds a PanelManager; calling with a dot instead of
			// a colon from Lua shifts every argument by one and fails here or at a later check.
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			// CheckDelegate turns the Lua value in slot 4 into an Action<GameObject>, so the
			// manager can invoke a script callback with the created GameObject. Slot 5 is
			// converted the same way.
			System.Action<UnityEngine.GameObject> arg2 = (System.Action<UnityEngine.GameObject>)LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 4);
			System.Action<UnityEngine.GameObject> arg3 = (System.Action<UnityEngine.GameObject>)LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 5);
			obj.CreatePanel(arg0, arg1, arg2, arg3);
			// Returning 0 tells Lua that no results were pushed, so the script-side call yields
			// nothing.
			return 0;
		}
		catch (System.Exception e)
		{
			// The exception is converted into a Lua error and its result is returned, so a failure
			// inside CreatePanel or any argument check surfaces as a script error instead of
			// unwinding through native Lua frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClosePanel(System.IntPtr L)
	{
		try
		{
			// lua_gettop counts every value on the stack, self included. A script call
			// mgr:ClosePanel("Bag") therefore gives 2, and mgr:ClosePanel("Bag", true) gives 3.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.ClosePanel(arg0);
				return 0;
			}
			else if (count == 3)
			{
				// The three-slot branch reads the boolean from slot 3 with luaL_checkboolean, so
				// passing nil or a number there is rejected rather than coerced.
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.ClosePanel(arg0, arg1);
				return 0;
			}
			else
			{
				// Any count other than 2 or 3, such as calling with no panel name (count 1),
				// raises a Lua error naming the method. The value returned by luaL_throw is passed
				// back as the callback's result.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.PanelManager.ClosePanel");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DirectClosePanel(System.IntPtr L)
	{
		try
		{
			// Uses the same count-based dispatch as ClosePanel: 2 slots call the one-argument
			// overload, 3 slots add the boolean, and any other count raises an error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.DirectClosePanel(arg0);
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.DirectClosePanel(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.PanelManager.DirectClosePanel");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsShowPanel(System.IntPtr L)
	{
		try
		{
			// IsShowPanel has a single overload, so CheckArgsCount enforces exactly self plus one
			// name instead of branching on lua_gettop.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Boolean o = obj.IsShowPanel(arg0);
			// The boolean answer is pushed onto the stack, and the return of 1 hands that one
			// value back to the Lua caller.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsHavePanel(System.IntPtr L)
	{
		try
		{
			// Same shape as IsShowPanel: exactly self and a name, returning one boolean pushed
			// onto the stack.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Boolean o = obj.IsHavePanel(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PrePanelLoadAsset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			// CheckStringArray converts the value in slot 2 into a string[]; a value it cannot
			// convert raises a Lua error before PrePanelLoadAsset runs.
			System.String[] arg0 = LuaInterface.ToLua.CheckStringArray(L, 2);
			// The plain Action in slot 3 is built from a Lua value by CheckDelegate and handed to
			// the manager, which decides when to invoke it.
			System.Action arg1 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 3);
			obj.PrePanelLoadAsset(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowResourceLoadingPanel(System.IntPtr L)
	{
		try
		{
			// Seven slots are required: self, then string, bool, string, bool and two Actions in
			// that order. Reordering arguments on the script side fails the type checks below.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			// Slots 6 and 7 each become a separate Action, so two independent script callbacks are
			// passed to the manager in this order.
			System.Action arg4 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 6);
			System.Action arg5 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 7);
			obj.ShowResourceLoadingPanel(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HideResourceLoadingPanel(System.IntPtr L)
	{
		try
		{
			// Only self is accepted; an extra argument from Lua makes CheckArgsCount raise an
			// error rather than ignore it.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			obj.HideResourceLoadingPanel();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OpenResourceLoadingPanel(System.IntPtr L)
	{
		try
		{
			// Like HideResourceLoadingPanel, this takes no arguments beyond self.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			obj.OpenResourceLoadingPanel();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowPanelAndHideAll(System.IntPtr L)
	{
		try
		{
			// Count-based dispatch: 2 slots call ShowPanelAndHideAll(name), 3 slots add the
			// boolean, and anything else raises an error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.ShowPanelAndHideAll(arg0);
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.ShowPanelAndHideAll(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.PanelManager.ShowPanelAndHideAll");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowPanelAndHideAllWithoutPanels(System.IntPtr L)
	{
		try
		{
			// The counts here start at 3 because the name and the string array are both required;
			// only the trailing boolean is optional.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
				obj.ShowPanelAndHideAllWithoutPanels(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
				// The optional boolean in slot 4 selects the three-parameter overload; with 3
				// slots the two-parameter overload runs instead.
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				obj.ShowPanelAndHideAllWithoutPanels(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.PanelManager.ShowPanelAndHideAllWithoutPanels");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowPanelAndCloseAll(System.IntPtr L)
	{
		try
		{
			// Same two-overload dispatch as ShowPanelAndHideAll: the name alone, or the name plus
			// a boolean.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.ShowPanelAndCloseAll(arg0);
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.ShowPanelAndCloseAll(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.PanelManager.ShowPanelAndCloseAll");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowPanelWithLoading(System.IntPtr L)
	{
		try
		{
			// Four overloads are reachable, each adding one trailing parameter. For example,
			// mgr:ShowPanelWithLoading("Shop", true) gives 3 slots and calls the (string, bool)
			// overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.ShowPanelWithLoading(arg0);
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.ShowPanelWithLoading(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				// With 4 slots, the string in slot 4 is read after the boolean, matching the
				// (string, bool, string) overload. A boolean placed in slot 4 fails CheckString.
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				obj.ShowPanelWithLoading(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				// Five slots supply every parameter; a sixth argument falls through to the error
				// branch rather than being dropped.
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				obj.ShowPanelWithLoading(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.PanelManager.ShowPanelWithLoading");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowPanelWithLoadingAndCallback(System.IntPtr L)
	{
		try
		{
			// Dispatch covers 2 through 6 slots, and the first four cases match
			// ShowPanelWithLoading's shapes. Only the 6-slot case adds the callback.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.ShowPanelWithLoadingAndCallback(arg0);
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.ShowPanelWithLoadingAndCallback(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				obj.ShowPanelWithLoadingAndCallback(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				obj.ShowPanelWithLoadingAndCallback(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				// Unlike the delegate-based callbacks elsewhere in this class, this one is passed
				// as a LuaFunction reference, so the manager receives the Lua function object
				// itself rather than a typed C# delegate.
				LuaInterface.LuaFunction arg4 = LuaInterface.ToLua.CheckLuaFunction(L, 6);
				obj.ShowPanelWithLoadingAndCallback(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.PanelManager.ShowPanelWithLoadingAndCallback");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int JustShowPanelWithLoading(System.IntPtr L)
	{
		try
		{
			// A single overload, so exactly self, a name and a boolean are required.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.JustShowPanelWithLoading(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowPanelWithCallback(System.IntPtr L)
	{
		try
		{
			// Overloads are selected for 2, 3 or 4 slots. Only the 4-slot form carries a callback,
			// and it sits after the boolean.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.ShowPanelWithCallback(arg0);
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.ShowPanelWithCallback(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				// Slot 4 must be a Lua function; CheckLuaFunction rejects other values, so the
				// boolean in slot 3 cannot be skipped when a callback is given.
				LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
				obj.ShowPanelWithCallback(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.PanelManager.ShowPanelWithCallback");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshPanelRecord(System.IntPtr L)
	{
		try
		{
			// Exactly self and one name; nothing is returned to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.RefreshPanelRecord(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCurrentPanelRecord(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			// The string result is pushed with lua_pushstring and counted as one return value.
			System.String o = obj.GetCurrentPanelRecord();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLastPanelRecord(System.IntPtr L)
	{
		try
		{
			// Mirrors GetCurrentPanelRecord: no arguments beyond self, one string pushed back.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			System.String o = obj.GetLastPanelRecord();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowPanel(System.IntPtr L)
	{
		try
		{
			// Dispatch by slot count: 2 slots give the name only, 3 add a boolean, and 4 add an
			// Action<GameObject> after the boolean.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.ShowPanel(arg0);
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.ShowPanel(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				// The delegate is only read in the 4-slot case, so a script that wants the
				// GameObject callback must also pass the boolean in slot 3.
				System.Action<UnityEngine.GameObject> arg2 = (System.Action<UnityEngine.GameObject>)LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 4);
				obj.ShowPanel(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.PanelManager.ShowPanel");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdatePanel(System.IntPtr L)
	{
		try
		{
			// Two overloads: the name alone, or the name plus a boolean. Other counts raise an
			// error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.UpdatePanel(arg0);
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.UpdatePanel(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.PanelManager.UpdatePanel");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HidePanel(System.IntPtr L)
	{
		try
		{
			// Both overloads take the name; the 3-slot form differs from ClosePanel's in that its
			// extra argument is a function, not a boolean.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.HidePanel(arg0);
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// Slot 3 must be a Lua function, so mgr:HidePanel("Bag", true) fails here rather
				// than matching a boolean overload.
				LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
				obj.HidePanel(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.PanelManager.HidePanel");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HideAllPanel(System.IntPtr L)
	{
		try
		{
			// Only self is accepted; the manager call takes no parameters.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			obj.HideAllPanel();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HideAllPanelWithout(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// A count of 1 means self only, which selects the parameterless overload; a count of 2
			// passes one name.
			if (count == 1)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				obj.HideAllPanelWithout();
				return 0;
			}
			else if (count == 2)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.HideAllPanelWithout(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.PanelManager.HideAllPanelWithout");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CloseAllPanelWithout(System.IntPtr L)
	{
		try
		{
			// Same dispatch as HideAllPanelWithout: self only, or self plus one name.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				obj.CloseAllPanelWithout();
				return 0;
			}
			else if (count == 2)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.CloseAllPanelWithout(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.PanelManager.CloseAllPanelWithout");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HideAllPanelWithoutPanels(System.IntPtr L)
	{
		try
		{
			// Exactly self and one value convertible by CheckStringArray are required.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			System.String[] arg0 = LuaInterface.ToLua.CheckStringArray(L, 2);
			obj.HideAllPanelWithoutPanels(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CloseAll(System.IntPtr L)
	{
		try
		{
			// Takes no arguments beyond self and returns nothing to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			obj.CloseAll();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetPanelWidget(System.IntPtr L)
	{
		try
		{
			// Exactly self and two strings are required; the GameObject result is pushed as the
			// single return value.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.GameObject o = obj.GetPanelWidget(arg0, arg1);
			// PushSealed pushes the GameObject for the Lua caller, and the following return of 1
			// reports that one value.
			LuaInterface.ToLua.PushSealed<UnityEngine.GameObject>(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetPanelItem(System.IntPtr L)
	{
		try
		{
			// Three slots select the (string, string) overload; four slots add a numeric third
			// argument.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				UnityEngine.GameObject o = obj.GetPanelItem(arg0, arg1);
				LuaInterface.ToLua.PushSealed<UnityEngine.GameObject>(L, o);
				return 1;
			}
			else if (count == 4)
			{
				LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				// luaL_checknumber yields a double, and the cast to int truncates toward zero, so
				// a Lua value of 2.7 reaches the manager as 2 and -1.5 as -1.
				System.Int32 arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.GameObject o = obj.GetPanelItem(arg0, arg1, arg2);
				LuaInterface.ToLua.PushSealed<UnityEngine.GameObject>(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.PanelManager.GetPanelItem");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetWidgetFromObj(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			// The non-generic CheckObject checks that slot 2 holds a UnityEngine.GameObject. The
			// cast then gives the typed reference handed to the manager.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.GameObject o = obj.GetWidgetFromObj(arg0, arg1);
			LuaInterface.ToLua.PushSealed<UnityEngine.GameObject>(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsOpenPanel(System.IntPtr L)
	{
		try
		{
			// Exactly self, a name and a boolean; the boolean answer is returned as one Lua value.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.PanelManager obj = (LuaFramework.PanelManager)LuaInterface.ToLua.CheckObject<LuaFramework.PanelManager>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			System.Boolean o = obj.IsOpenPanel(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// Lua invokes __eq with the two operands in slots 1 and 2, so exactly two values are
			// required.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject reads the operands without a type check; a value that is not a
			// UnityEngine.Object makes the cast throw, and the catch block turns that into a Lua
			// error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so this uses Unity's overloaded ==,
			// under which a destroyed object compares equal to null, rather than plain reference
			// comparison.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}

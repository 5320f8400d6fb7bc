/*
 * Exposes the static members of UnityEngine.GUI to Lua through the tolua binding layer. Register
 * opens a class table for UnityEngine.GUI, binds each Lua-visible name to one of the static
 * callbacks below, binds nine properties to getter and setter pairs, and then closes the table.
 * Each callback reads its arguments from the Lua stack and picks a GUI overload by argument count
 * and, where counts collide, by runtime argument types. It then calls that overload, pushes any
 * result and returns how many values it pushed. Bad arguments and managed exceptions become Lua
 * errors inside the callback, and no state is kept here beyond what UnityEngine.GUI holds.
 */
using System;
using LuaInterface;

/// <summary>
/// Static holder for the binding callbacks. Each method has the Lua C function shape: it takes the
/// native state pointer and returns the number of results left on the Lua stack, which is 0 for
/// void calls and setters and 1 for getters and value-returning calls.
/// </summary>
public class UnityEngine_GUIWrap
{
	/// <summary>
	/// Must run once against a LuaState before Lua code can touch the GUI table. Every name
	/// registered between BeginClass and EndClass becomes a field of that class table, so a new
	/// binding has to be added inside this bracket and not after EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class table for UnityEngine.GUI with System.Object as its base and no extra
		// metatable argument. Every following RegFunction and RegVar call writes into this open
		// table, which is why this call has to come first.
		L.BeginClass(typeof(UnityEngine.GUI), typeof(System.Object), null);
		// SetNextControlName, GetNameOfFocusedControl and FocusControl share GUI's control-name
		// state. A name set here applies to the next control the script draws, and that control
		// can later be found by the two calls below.
		L.RegFunction("SetNextControlName", SetNextControlName);
		L.RegFunction("GetNameOfFocusedControl", GetNameOfFocusedControl);
		L.RegFunction("FocusControl", FocusControl);
		L.RegFunction("DragWindow", DragWindow);
		L.RegFunction("BringWindowToFront", BringWindowToFront);
		L.RegFunction("BringWindowToBack", BringWindowToBack);
		L.RegFunction("FocusWindow", FocusWindow);
		L.RegFunction("UnfocusWindow", UnfocusWindow);
		// The control-drawing functions from Label through ModalWindow each map to one callback
		// that dispatches over several C# overloads. Lua has no overloading, so the single name
		// has to cover them all.
		L.RegFunction("Label", Label);
		L.RegFunction("DrawTexture", DrawTexture);
		L.RegFunction("DrawTextureWithTexCoords", DrawTextureWithTexCoords);
		L.RegFunction("Box", Box);
		L.RegFunction("Button", Button);
		L.RegFunction("RepeatButton", RepeatButton);
		L.RegFunction("TextField", TextField);
		L.RegFunction("PasswordField", PasswordField);
		L.RegFunction("TextArea", TextArea);
		L.RegFunction("Toggle", Toggle);
		L.RegFunction("Toolbar", Toolbar);
		L.RegFunction("SelectionGrid", SelectionGrid);
		L.RegFunction("HorizontalSlider", HorizontalSlider);
		L.RegFunction("VerticalSlider", VerticalSlider);
		L.RegFunction("Slider", Slider);
		L.RegFunction("HorizontalScrollbar", HorizontalScrollbar);
		L.RegFunction("VerticalScrollbar", VerticalScrollbar);
		L.RegFunction("BeginClip", BeginClip);
		L.RegFunction("BeginGroup", BeginGroup);
		L.RegFunction("EndGroup", EndGroup);
		L.RegFunction("EndClip", EndClip);
		L.RegFunction("BeginScrollView", BeginScrollView);
		L.RegFunction("EndScrollView", EndScrollView);
		L.RegFunction("ScrollTo", ScrollTo);
		L.RegFunction("ScrollTowards", ScrollTowards);
		L.RegFunction("Window", Window);
		L.RegFunction("ModalWindow", ModalWindow);
		// Lua creates instances through "New" and not through a constructor call. The callback
		// accepts only the zero-argument form.
		L.RegFunction("New", _CreateUnityEngine_GUI);
		// Makes tostring() on a wrapped GUI object go through tolua's shared string conversion and
		// not the default Lua table text.
		L.RegFunction("__tostring", ToLua.op_ToString);
        // Each RegVar pairs a getter and a setter. Reading GUI.color in Lua calls get_color, and
        // assigning to it calls set_color. The getters and setters are defined near the end of
        // this class.
        L.RegVar("color", get_color, set_color);
        L.RegVar("backgroundColor", get_backgroundColor, set_backgroundColor);
        L.RegVar("contentColor", get_contentColor, set_contentColor);
        L.RegVar("changed", get_changed, set_changed);
        L.RegVar("enabled", get_enabled, set_enabled);
        L.RegVar("depth", get_depth, set_depth);
        L.RegVar("skin", get_skin, set_skin);
        L.RegVar("matrix", get_matrix, set_matrix);
        L.RegVar("tooltip", get_tooltip, set_tooltip);
		// Exposes a factory that turns a Lua function into a GUI.WindowFunction delegate. Window
		// and ModalWindow need such a delegate at argument slot 3.
		L.RegFunction("WindowFunction", UnityEngine_GUI_WindowFunction);
		// Closes the class table. Registrations placed after this line would not land in the
		// UnityEngine.GUI table.
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from native code. Ahead-of-time
	/// compiled targets need this mark to pass the method as a LuaCSFunction, and every callback in
	/// this class carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_GUI(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed, because the stack of a C
			// function call holds exactly its arguments.
			int count = LuaDLL.lua_gettop(L);

			// Only the parameterless form is supported. One argument or more falls to the error
			// branch, and the new object is pushed as the single result.
			if (count == 0)
			{
				UnityEngine.GUI obj = new UnityEngine.GUI();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error with this message. Its return value is returned
				// only to satisfy the int signature, because control does not continue normally
				// past a raised Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.GUI.New");
			}
		}
		catch (Exception e)
		{
			// Any managed exception thrown while reading arguments or calling GUI is caught here.
			// It is handed to toluaL_exception, which turns it into a Lua error, so no .NET
			// exception reaches the native Lua caller.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetNextControlName(IntPtr L)
	{
		try
		{
			// CheckArgsCount enforces exactly one argument. Calling with zero or with two
			// arguments raises a Lua error before GUI is touched.
			ToLua.CheckArgsCount(L, 1);
			// CheckString requires slot 1 to hold a string and raises a Lua error otherwise. The
			// value is then passed on as the name for the next control.
			System.String arg0 = ToLua.CheckString(L, 1);
			UnityEngine.GUI.SetNextControlName(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetNameOfFocusedControl(IntPtr L)
	{
		try
		{
			// This call takes no arguments, so any extra Lua arguments are rejected and do not get
			// silently ignored.
			ToLua.CheckArgsCount(L, 0);
			System.String o = UnityEngine.GUI.GetNameOfFocusedControl();
			// The focused control's name is pushed as a Lua string, and the return of 1 tells Lua
			// that one result is on the stack.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FocusControl(IntPtr L)
	{
		try
		{
			// The string given here is matched against names set earlier through
			// SetNextControlName.
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			UnityEngine.GUI.FocusControl(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DragWindow(IntPtr L)
	{
		try
		{
			// DragWindow has two forms: with no arguments, or with one Rect that limits the
			// draggable area. Counts of two or more are rejected.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.GUI.DragWindow();
				return 0;
			}
			else if (count == 1)
			{
				// StackTraits<Rect>.Check converts slot 1 into a Rect, or raises a Lua error if
				// the slot cannot be read as one. The same helper reads every Rect argument in
				// this class.
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.GUI.DragWindow(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.DragWindow");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BringWindowToFront(IntPtr L)
	{
		try
		{
			// Window ids arrive as Lua numbers and are truncated toward zero by the int cast.
			// Passing 3.9 targets window 3, and passing -1.5 targets window -1.
			ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber raises a Lua error for non-numeric input, so a string or nil id
			// never reaches GUI.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.GUI.BringWindowToFront(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BringWindowToBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Same single-id pattern as BringWindowToFront: one numeric argument, truncated to an
			// int id.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.GUI.BringWindowToBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FocusWindow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes the same truncated numeric window id as the two calls above.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.GUI.FocusWindow(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnfocusWindow(IntPtr L)
	{
		try
		{
			// Takes no arguments and returns nothing, so the callback pushes nothing and returns
			// 0.
			ToLua.CheckArgsCount(L, 0);
			UnityEngine.GUI.UnfocusWindow();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Label(IntPtr L)
	{
		try
		{
			// Label dispatch runs top to bottom, and the first branch whose count and type test
			// pass wins. Two-argument calls are split by the type at slot 2 (string, Texture or
			// GUIContent). Three-argument calls are split by the pair at slots 2 and 3, with the
			// style always third.
			int count = LuaDLL.lua_gettop(L);

			// CheckTypes tests the Lua values starting at the given slot, here slot 2. Slot 1 is
			// not tested here; the Rect read below checks it and raises an error if it is wrong.
			if (count == 2 && TypeChecker.CheckTypes<System.String>(L, 2))
			{
				// Slot 2 already passed the type test, so the unchecked ToString is enough for the
				// label text. The Rect at slot 1 is still read with a checking call.
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.ToString(L, 2);
				UnityEngine.GUI.Label(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Texture>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				// ToObject returns the wrapped object without a type check, because CheckTypes has
				// already confirmed a Texture. The cast only restores the static C# type.
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.ToObject(L, 2);
				UnityEngine.GUI.Label(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.GUIContent>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.GUIContent arg1 = (UnityEngine.GUIContent)ToLua.ToObject(L, 2);
				UnityEngine.GUI.Label(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.String, UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.ToString(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				UnityEngine.GUI.Label(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.Texture, UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.ToObject(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				UnityEngine.GUI.Label(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.GUIContent, UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.GUIContent arg1 = (UnityEngine.GUIContent)ToLua.ToObject(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				UnityEngine.GUI.Label(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Reached for counts other than 2 or 3, and for type combinations that none of the
				// six branches accept.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.Label");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DrawTexture(IntPtr L)
	{
		try
		{
			// DrawTexture picks its overload mostly by argument count. Counts 2 through 5 each map
			// to one overload and read every argument with a checking call. Count 8 is split three
			// ways by the types at slots 7 and 8. Counts 6 and 7, and anything above 8, are
			// rejected.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				// CheckObject<Texture> raises a Lua error if slot 2 is not a Texture. This form is
				// used because the 2-argument branch does no type test before reading.
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.GUI.DrawTexture(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				// The ScaleMode enum value is unboxed from the object that CheckObject returns,
				// after CheckObject has checked it against typeof(ScaleMode).
				UnityEngine.ScaleMode arg2 = (UnityEngine.ScaleMode)ToLua.CheckObject(L, 3, typeof(UnityEngine.ScaleMode));
				UnityEngine.GUI.DrawTexture(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.ScaleMode arg2 = (UnityEngine.ScaleMode)ToLua.CheckObject(L, 3, typeof(UnityEngine.ScaleMode));
				// luaL_checkboolean requires a real Lua boolean at slot 4. Here it sets the
				// alphaBlend flag of the overload.
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				UnityEngine.GUI.DrawTexture(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.ScaleMode arg2 = (UnityEngine.ScaleMode)ToLua.CheckObject(L, 3, typeof(UnityEngine.ScaleMode));
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				// The Lua number at slot 5 is narrowed to float for the image aspect argument, so
				// a value such as 1.3333333333 keeps only single precision.
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.GUI.DrawTexture(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 8 && TypeChecker.CheckTypes<System.Single, System.Single>(L, 7))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.ScaleMode arg2 = (UnityEngine.ScaleMode)ToLua.CheckObject(L, 3, typeof(UnityEngine.ScaleMode));
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				// ToColor reads slot 6 without a preceding type check in any of the three
				// 8-argument branches, so its own conversion decides what a non-color value
				// produces.
				UnityEngine.Color arg5 = ToLua.ToColor(L, 6);
				// lua_tonumber is enough here because CheckTypes already confirmed slots 7 and 8
				// are numbers. On a non-number it would give 0 and raise no error.
				System.Single arg6 = (float)LuaDLL.lua_tonumber(L, 7);
				System.Single arg7 = (float)LuaDLL.lua_tonumber(L, 8);
				UnityEngine.GUI.DrawTexture(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			else if (count == 8 && TypeChecker.CheckTypes<UnityEngine.Vector4, System.Single>(L, 7))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.ScaleMode arg2 = (UnityEngine.ScaleMode)ToLua.CheckObject(L, 3, typeof(UnityEngine.ScaleMode));
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.Color arg5 = ToLua.ToColor(L, 6);
				UnityEngine.Vector4 arg6 = ToLua.ToVector4(L, 7);
				System.Single arg7 = (float)LuaDLL.lua_tonumber(L, 8);
				UnityEngine.GUI.DrawTexture(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			else if (count == 8 && TypeChecker.CheckTypes<UnityEngine.Vector4, UnityEngine.Vector4>(L, 7))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.ScaleMode arg2 = (UnityEngine.ScaleMode)ToLua.CheckObject(L, 3, typeof(UnityEngine.ScaleMode));
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.Color arg5 = ToLua.ToColor(L, 6);
				UnityEngine.Vector4 arg6 = ToLua.ToVector4(L, 7);
				UnityEngine.Vector4 arg7 = ToLua.ToVector4(L, 8);
				UnityEngine.GUI.DrawTexture(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			else
			{
				// Also reached for 6 or 7 arguments, because no branch handles those counts.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.DrawTexture");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DrawTextureWithTexCoords(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Two forms: rect, texture and texture-coordinate Rect, or those three plus a boolean
			// at slot 4. Both forms read every argument with checking calls, so a wrong type
			// raises a Lua error and does not reach the fallback.
			if (count == 3)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				// The third argument is a second Rect that gives the texture coordinates. It is
				// read with the same checking helper as the screen Rect at slot 1.
				UnityEngine.Rect arg2 = StackTraits<UnityEngine.Rect>.Check(L, 3);
				UnityEngine.GUI.DrawTextureWithTexCoords(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
				UnityEngine.Rect arg2 = StackTraits<UnityEngine.Rect>.Check(L, 3);
				// The optional fourth argument must be a real boolean. Here it sets the alphaBlend
				// flag of the overload.
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				UnityEngine.GUI.DrawTextureWithTexCoords(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.DrawTextureWithTexCoords");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Box(IntPtr L)
	{
		try
		{
			// Box uses the same six-branch dispatch as Label: 2 or 3 arguments, split by the
			// content type at slot 2 and the GUIStyle at slot 3.
			int count = LuaDLL.lua_gettop(L);

			// First match wins. A string at slot 2 is taken before Texture or GUIContent are
			// tested.
			if (count == 2 && TypeChecker.CheckTypes<System.String>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.ToString(L, 2);
				UnityEngine.GUI.Box(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Texture>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.ToObject(L, 2);
				UnityEngine.GUI.Box(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.GUIContent>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.GUIContent arg1 = (UnityEngine.GUIContent)ToLua.ToObject(L, 2);
				UnityEngine.GUI.Box(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.String, UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.ToString(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				UnityEngine.GUI.Box(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.Texture, UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.ToObject(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				UnityEngine.GUI.Box(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.GUIContent, UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.GUIContent arg1 = (UnityEngine.GUIContent)ToLua.ToObject(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				UnityEngine.GUI.Box(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Raised for counts other than 2 and 3, or for type combinations that no branch
				// accepts.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.Box");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Button(IntPtr L)
	{
		try
		{
			// Button dispatches exactly like Label and Box. Unlike them, it returns the C# bool
			// result to Lua as one value.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes<System.String>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.ToString(L, 2);
				bool o = UnityEngine.GUI.Button(arg0, arg1);
				// The click result is pushed as a Lua boolean, and the return of 1 marks it as the
				// call's only result.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Texture>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.ToObject(L, 2);
				// The same push-and-return-1 step follows each content variant, so every valid
				// call gives Lua exactly one boolean.
				bool o = UnityEngine.GUI.Button(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.GUIContent>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.GUIContent arg1 = (UnityEngine.GUIContent)ToLua.ToObject(L, 2);
				bool o = UnityEngine.GUI.Button(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.String, UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.ToString(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				bool o = UnityEngine.GUI.Button(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.Texture, UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.ToObject(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				bool o = UnityEngine.GUI.Button(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.GUIContent, UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.GUIContent arg1 = (UnityEngine.GUIContent)ToLua.ToObject(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				bool o = UnityEngine.GUI.Button(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Invalid shapes raise an error here. No boolean is returned in that case.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.Button");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RepeatButton(IntPtr L)
	{
		try
		{
			// RepeatButton mirrors Button: the same six argument shapes and one boolean result per
			// call.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes<System.String>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.ToString(L, 2);
				// The GUI result is passed straight back as a Lua boolean, with no change.
				bool o = UnityEngine.GUI.RepeatButton(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Texture>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.ToObject(L, 2);
				bool o = UnityEngine.GUI.RepeatButton(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.GUIContent>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.GUIContent arg1 = (UnityEngine.GUIContent)ToLua.ToObject(L, 2);
				bool o = UnityEngine.GUI.RepeatButton(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.String, UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.ToString(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				bool o = UnityEngine.GUI.RepeatButton(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.Texture, UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.ToObject(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				bool o = UnityEngine.GUI.RepeatButton(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.GUIContent, UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.GUIContent arg1 = (UnityEngine.GUIContent)ToLua.ToObject(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				bool o = UnityEngine.GUI.RepeatButton(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Counts other than 2 or 3, or unmatched content and style types, end here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.RepeatButton");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TextField(IntPtr L)
	{
		try
		{
			// TextField returns the edited text, so Lua has to keep the returned string and pass
			// it back on the next call. A 3-argument call is split by slot 3: a number means
			// maxLength, and a GUIStyle means style. The 2- and 4-argument forms each have a
			// single overload.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				// CheckString requires slot 2 to be a string in every branch, so nil cannot be
				// passed as the current text.
				System.String arg1 = ToLua.CheckString(L, 2);
				string o = UnityEngine.GUI.TextField(arg0, arg1);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.Int32>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				// Slot 3 is already known to be a number, so lua_tonumber is enough. The int cast
				// truncates, so 10.9 gives a maximum length of 10.
				int arg2 = (int)LuaDLL.lua_tonumber(L, 3);
				string o = UnityEngine.GUI.TextField(arg0, arg1, arg2);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.GUIStyle>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				string o = UnityEngine.GUI.TextField(arg0, arg1, arg2);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				// With four arguments no type test is made before reading. Checking calls enforce
				// the number at slot 3 and the GUIStyle at slot 4 and raise a Lua error if either
				// is wrong.
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.GUIStyle arg3 = (UnityEngine.GUIStyle)ToLua.CheckObject(L, 4, typeof(UnityEngine.GUIStyle));
				string o = UnityEngine.GUI.TextField(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				// Reached for counts other than 2, 3 or 4, or for a 3-argument call whose third
				// value is neither a number nor a GUIStyle.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.TextField");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PasswordField(IntPtr L)
	{
		try
		{
			// PasswordField always needs the mask character at slot 3. It dispatches by count (3
			// to 5), and a 4-argument call is split by slot 4: a number means maxLength, and a
			// GUIStyle means style.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				// The mask character arrives as a number and is cast to char, so Lua passes a
				// character code, not a one-character string. A fractional code is truncated
				// first, so 42.7 becomes character code 42.
				char arg2 = (char)LuaDLL.luaL_checknumber(L, 3);
				string o = UnityEngine.GUI.PasswordField(arg0, arg1, arg2);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<System.Int32>(L, 4))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				char arg2 = (char)LuaDLL.luaL_checknumber(L, 3);
				// Slot 4 was confirmed numeric by CheckTypes, so lua_tonumber reads the maximum
				// length and the cast truncates it.
				int arg3 = (int)LuaDLL.lua_tonumber(L, 4);
				string o = UnityEngine.GUI.PasswordField(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityEngine.GUIStyle>(L, 4))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				char arg2 = (char)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.GUIStyle arg3 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 4);
				string o = UnityEngine.GUI.PasswordField(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				char arg2 = (char)LuaDLL.luaL_checknumber(L, 3);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				// For five arguments every value is read with a checking call. The GUIStyle at
				// slot 5 raises a Lua error if it is the wrong type.
				UnityEngine.GUIStyle arg4 = (UnityEngine.GUIStyle)ToLua.CheckObject(L, 5, typeof(UnityEngine.GUIStyle));
				string o = UnityEngine.GUI.PasswordField(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				// Raised for counts other than 3, 4 or 5, or for a 4-argument call whose last
				// value matches neither test.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.PasswordField");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TextArea(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// TextArea follows the same shape as TextField: 2 arguments; 3 arguments split by
			// number or GUIStyle at slot 3; or 4 arguments with both. The edited text is returned
			// as one Lua string.
			if (count == 2)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				string o = UnityEngine.GUI.TextArea(arg0, arg1);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.Int32>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				// The maximum length is truncated toward zero by the int cast, so 7.5 allows 7
				// characters.
				int arg2 = (int)LuaDLL.lua_tonumber(L, 3);
				string o = UnityEngine.GUI.TextArea(arg0, arg1, arg2);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.GUIStyle>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				string o = UnityEngine.GUI.TextArea(arg0, arg1, arg2);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.GUIStyle arg3 = (UnityEngine.GUIStyle)ToLua.CheckObject(L, 4, typeof(UnityEngine.GUIStyle));
				string o = UnityEngine.GUI.TextArea(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				// Counts outside 2 to 4, or a third argument that is neither a number nor a
				// GUIStyle, raise this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.TextArea");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Toggle(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Toggle takes the current state at slot 2 and returns the new state. Three- and
			// four-argument calls are split by the content type at slot 3 and by the style at slot
			// 4. A five-argument call goes to one overload without any type test.
			if (count == 3 && TypeChecker.CheckTypes<System.String>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				// luaL_checkboolean requires an actual boolean for the current state. Passing nil
				// or a number raises a Lua error and is not read as false.
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				System.String arg2 = ToLua.ToString(L, 3);
				bool o = UnityEngine.GUI.Toggle(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.Texture>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				UnityEngine.Texture arg2 = (UnityEngine.Texture)ToLua.ToObject(L, 3);
				bool o = UnityEngine.GUI.Toggle(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.GUIContent>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				UnityEngine.GUIContent arg2 = (UnityEngine.GUIContent)ToLua.ToObject(L, 3);
				bool o = UnityEngine.GUI.Toggle(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<System.String, UnityEngine.GUIStyle>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				System.String arg2 = ToLua.ToString(L, 3);
				UnityEngine.GUIStyle arg3 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 4);
				bool o = UnityEngine.GUI.Toggle(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityEngine.Texture, UnityEngine.GUIStyle>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				UnityEngine.Texture arg2 = (UnityEngine.Texture)ToLua.ToObject(L, 3);
				UnityEngine.GUIStyle arg3 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 4);
				bool o = UnityEngine.GUI.Toggle(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityEngine.GUIContent, UnityEngine.GUIStyle>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				UnityEngine.GUIContent arg2 = (UnityEngine.GUIContent)ToLua.ToObject(L, 3);
				UnityEngine.GUIStyle arg3 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 4);
				bool o = UnityEngine.GUI.Toggle(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				// The numeric id is truncated to int, so 4.9 becomes 4.
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.GUIContent arg3 = (UnityEngine.GUIContent)ToLua.CheckObject<UnityEngine.GUIContent>(L, 4);
				UnityEngine.GUIStyle arg4 = (UnityEngine.GUIStyle)ToLua.CheckObject(L, 5, typeof(UnityEngine.GUIStyle));
				bool o = UnityEngine.GUI.Toggle(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Reached for counts other than 3, 4 or 5, or for three- and four-argument calls
				// whose slot 3 or 4 types do not match any branch.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.Toggle");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Toolbar(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Toolbar takes the selected index at slot 2 and an array of entries at slot 3, and
			// returns the new selected index. Branches are split by the array's element type and
			// by an optional GUIStyle at slot 4.
			if (count == 3 && TypeChecker.CheckTypes<System.String[]>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				// ToStringArray builds the C# string array from the Lua value at slot 3, which
				// CheckTypes has already matched to string[].
				System.String[] arg2 = ToLua.ToStringArray(L, 3);
				int o = UnityEngine.GUI.Toolbar(arg0, arg1, arg2);
				// The selected index is pushed as a Lua integer. Lua keeps this value and passes
				// it back as slot 2 on the next call.
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.Texture[]>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Texture[] arg2 = ToLua.ToObjectArray<UnityEngine.Texture>(L, 3);
				int o = UnityEngine.GUI.Toolbar(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.GUIContent[]>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.GUIContent[] arg2 = ToLua.ToObjectArray<UnityEngine.GUIContent>(L, 3);
				int o = UnityEngine.GUI.Toolbar(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<System.String[], UnityEngine.GUIStyle>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				System.String[] arg2 = ToLua.ToStringArray(L, 3);
				UnityEngine.GUIStyle arg3 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 4);
				int o = UnityEngine.GUI.Toolbar(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityEngine.Texture[], UnityEngine.GUIStyle>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Texture[] arg2 = ToLua.ToObjectArray<UnityEngine.Texture>(L, 3);
				UnityEngine.GUIStyle arg3 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 4);
				int o = UnityEngine.GUI.Toolbar(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityEngine.GUIContent[], UnityEngine.GUIStyle>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.GUIContent[] arg2 = ToLua.ToObjectArray<UnityEngine.GUIContent>(L, 3);
				UnityEngine.GUIStyle arg3 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 4);
				int o = UnityEngine.GUI.Toolbar(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				// CheckObjectArray raises a Lua error if slot 3 is not a GUIContent array, because
				// this branch did no type test first.
				UnityEngine.GUIContent[] arg2 = ToLua.CheckObjectArray<UnityEngine.GUIContent>(L, 3);
				UnityEngine.GUIStyle arg3 = (UnityEngine.GUIStyle)ToLua.CheckObject(L, 4, typeof(UnityEngine.GUIStyle));
				UnityEngine.GUI.ToolbarButtonSize arg4 = (UnityEngine.GUI.ToolbarButtonSize)ToLua.CheckObject(L, 5, typeof(UnityEngine.GUI.ToolbarButtonSize));
				int o = UnityEngine.GUI.Toolbar(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.Toolbar");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SelectionGrid(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// SelectionGrid checks the array type at slot 3 and a numeric column count at slot 4
			// together. A GUIStyle at slot 5 is also checked when five arguments are given. The
			// selected index at slot 2 is read with a checking call in every branch.
			if (count == 4 && TypeChecker.CheckTypes<System.String[], System.Int32>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				System.String[] arg2 = ToLua.ToStringArray(L, 3);
				// Slot 4 was confirmed numeric, so lua_tonumber reads the column count and the int
				// cast truncates it, so 3.6 gives 3 columns.
				System.Int32 arg3 = (int)LuaDLL.lua_tonumber(L, 4);
				int o = UnityEngine.GUI.SelectionGrid(arg0, arg1, arg2, arg3);
				// The chosen index is returned as a Lua integer, ready to be passed back as slot 2
				// on the next call.
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityEngine.Texture[], System.Int32>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Texture[] arg2 = ToLua.ToObjectArray<UnityEngine.Texture>(L, 3);
				System.Int32 arg3 = (int)LuaDLL.lua_tonumber(L, 4);
				int o = UnityEngine.GUI.SelectionGrid(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityEngine.GUIContent[], System.Int32>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.GUIContent[] arg2 = ToLua.ToObjectArray<UnityEngine.GUIContent>(L, 3);
				System.Int32 arg3 = (int)LuaDLL.lua_tonumber(L, 4);
				int o = UnityEngine.GUI.SelectionGrid(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<System.String[], System.Int32, UnityEngine.GUIStyle>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				System.String[] arg2 = ToLua.ToStringArray(L, 3);
				System.Int32 arg3 = (int)LuaDLL.lua_tonumber(L, 4);
				UnityEngine.GUIStyle arg4 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 5);
				int o = UnityEngine.GUI.SelectionGrid(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityEngine.Texture[], System.Int32, UnityEngine.GUIStyle>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Texture[] arg2 = ToLua.ToObjectArray<UnityEngine.Texture>(L, 3);
				System.Int32 arg3 = (int)LuaDLL.lua_tonumber(L, 4);
				UnityEngine.GUIStyle arg4 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 5);
				int o = UnityEngine.GUI.SelectionGrid(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityEngine.GUIContent[], System.Int32, UnityEngine.GUIStyle>(L, 3))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.GUIContent[] arg2 = ToLua.ToObjectArray<UnityEngine.GUIContent>(L, 3);
				System.Int32 arg3 = (int)LuaDLL.lua_tonumber(L, 4);
				UnityEngine.GUIStyle arg4 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 5);
				int o = UnityEngine.GUI.SelectionGrid(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				// Raised for counts other than 4 or 5, or when the array, count or style types do
				// not line up.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.SelectionGrid");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HorizontalSlider(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Four arguments are rect, current value, left value and right value. Six arguments
			// add a slider style and a thumb style. Other counts, including 5, are rejected.
			if (count == 4)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				// Each Lua number is narrowed to float. For example, 0.1 becomes the nearest float
				// and returns to Lua as roughly 0.100000001.
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				float o = UnityEngine.GUI.HorizontalSlider(arg0, arg1, arg2, arg3);
				// The slider's float result is pushed as a Lua number, and Lua passes it back as
				// slot 2 next frame.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 6)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				// Both styles at slots 5 and 6 are read with checking calls, so passing nil or a
				// non-style value raises a Lua error.
				UnityEngine.GUIStyle arg4 = (UnityEngine.GUIStyle)ToLua.CheckObject(L, 5, typeof(UnityEngine.GUIStyle));
				UnityEngine.GUIStyle arg5 = (UnityEngine.GUIStyle)ToLua.CheckObject(L, 6, typeof(UnityEngine.GUIStyle));
				float o = UnityEngine.GUI.HorizontalSlider(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.HorizontalSlider");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int VerticalSlider(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Same argument shapes as HorizontalSlider: four values, or six with slider and thumb
			// styles.
			if (count == 4)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				// Returns the possibly changed value, which Lua is expected to feed back on the
				// next call.
				float o = UnityEngine.GUI.VerticalSlider(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 6)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.GUIStyle arg4 = (UnityEngine.GUIStyle)ToLua.CheckObject(L, 5, typeof(UnityEngine.GUIStyle));
				UnityEngine.GUIStyle arg5 = (UnityEngine.GUIStyle)ToLua.CheckObject(L, 6, typeof(UnityEngine.GUIStyle));
				float o = UnityEngine.GUI.VerticalSlider(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.VerticalSlider");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Slider(IntPtr L)
	{
		try
		{
			// Slider has only one overload. It requires exactly nine arguments, and any other
			// count raises a Lua error at this check.
			ToLua.CheckArgsCount(L, 9);
			UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
			System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
			UnityEngine.GUIStyle arg5 = (UnityEngine.GUIStyle)ToLua.CheckObject(L, 6, typeof(UnityEngine.GUIStyle));
			UnityEngine.GUIStyle arg6 = (UnityEngine.GUIStyle)ToLua.CheckObject(L, 7, typeof(UnityEngine.GUIStyle));
			// The boolean at slot 8 must be a real Lua boolean, and the id at slot 9 is truncated
			// to int.
			System.Boolean arg7 = LuaDLL.luaL_checkboolean(L, 8);
			int arg8 = (int)LuaDLL.luaL_checknumber(L, 9);
			float o = UnityEngine.GUI.Slider(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HorizontalScrollbar(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Scrollbars take rect, value, size, left value and right value. A sixth argument
			// supplies a GUIStyle, and any other count is rejected.
			if (count == 5)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				// The new scroll value is returned as a single float result.
				float o = UnityEngine.GUI.HorizontalScrollbar(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 6)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.GUIStyle arg5 = (UnityEngine.GUIStyle)ToLua.CheckObject(L, 6, typeof(UnityEngine.GUIStyle));
				float o = UnityEngine.GUI.HorizontalScrollbar(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.HorizontalScrollbar");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int VerticalScrollbar(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Same five- or six-argument layout as HorizontalScrollbar, with an optional style at
			// slot 6.
			if (count == 5)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				float o = UnityEngine.GUI.VerticalScrollbar(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 6)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Single arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				UnityEngine.GUIStyle arg5 = (UnityEngine.GUIStyle)ToLua.CheckObject(L, 6, typeof(UnityEngine.GUIStyle));
				float o = UnityEngine.GUI.VerticalScrollbar(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.VerticalScrollbar");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BeginClip(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// BeginClip accepts either just a Rect or the full four-argument form. Counts 2 and 3
			// are rejected.
			if (count == 1)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.GUI.BeginClip(arg0);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				// ToVector2 reads the scroll offsets at slots 2 and 3 without a checking call,
				// while the Rect and boolean around them are checked.
				UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
				UnityEngine.Vector2 arg2 = ToLua.ToVector2(L, 3);
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				UnityEngine.GUI.BeginClip(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.BeginClip");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BeginGroup(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// BeginGroup must be balanced by a later EndGroup. One argument opens a plain group.
			// Two arguments are split by the type at slot 2, and three arguments need content plus
			// a GUIStyle.
			if (count == 1)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.GUI.BeginGroup(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.GUIStyle arg1 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 2);
				UnityEngine.GUI.BeginGroup(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.GUIContent>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.GUIContent arg1 = (UnityEngine.GUIContent)ToLua.ToObject(L, 2);
				UnityEngine.GUI.BeginGroup(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Texture>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.ToObject(L, 2);
				UnityEngine.GUI.BeginGroup(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<System.String>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.ToString(L, 2);
				UnityEngine.GUI.BeginGroup(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.String, UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				System.String arg1 = ToLua.ToString(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				UnityEngine.GUI.BeginGroup(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.Texture, UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Texture arg1 = (UnityEngine.Texture)ToLua.ToObject(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				UnityEngine.GUI.BeginGroup(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.GUIContent, UnityEngine.GUIStyle>(L, 2))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.GUIContent arg1 = (UnityEngine.GUIContent)ToLua.ToObject(L, 2);
				UnityEngine.GUIStyle arg2 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 3);
				UnityEngine.GUI.BeginGroup(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Counts other than 1 to 3, or types that no branch accepts, raise this error. No
				// group is opened in that case, so no EndGroup is owed.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.BeginGroup");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EndGroup(IntPtr L)
	{
		try
		{
			// Closes the most recent BeginGroup and takes no arguments. The pairing with
			// BeginGroup is not tracked here.
			ToLua.CheckArgsCount(L, 0);
			UnityEngine.GUI.EndGroup();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EndClip(IntPtr L)
	{
		try
		{
			// Ends the clip region opened by BeginClip and takes no arguments.
			ToLua.CheckArgsCount(L, 0);
			UnityEngine.GUI.EndClip();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BeginScrollView(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// BeginScrollView returns the updated scroll position, which Lua should pass back at
			// slot 2 next frame. Five-argument calls are split by the pair at slots 4 and 5: two
			// booleans or two GUIStyles.
			if (count == 3)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
				UnityEngine.Rect arg2 = StackTraits<UnityEngine.Rect>.Check(L, 3);
				UnityEngine.Vector2 o = UnityEngine.GUI.BeginScrollView(arg0, arg1, arg2);
				// The Vector2 result is pushed through tolua's Push, so Lua receives it as a
				// Vector2 value.
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<System.Boolean, System.Boolean>(L, 4))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
				UnityEngine.Rect arg2 = StackTraits<UnityEngine.Rect>.Check(L, 3);
				// lua_toboolean is enough here because CheckTypes has already confirmed real
				// booleans at slots 4 and 5.
				System.Boolean arg3 = LuaDLL.lua_toboolean(L, 4);
				System.Boolean arg4 = LuaDLL.lua_toboolean(L, 5);
				UnityEngine.Vector2 o = UnityEngine.GUI.BeginScrollView(arg0, arg1, arg2, arg3, arg4);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityEngine.GUIStyle, UnityEngine.GUIStyle>(L, 4))
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
				UnityEngine.Rect arg2 = StackTraits<UnityEngine.Rect>.Check(L, 3);
				UnityEngine.GUIStyle arg3 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 4);
				UnityEngine.GUIStyle arg4 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 5);
				UnityEngine.Vector2 o = UnityEngine.GUI.BeginScrollView(arg0, arg1, arg2, arg3, arg4);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 7)
			{
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
				UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
				UnityEngine.Rect arg2 = StackTraits<UnityEngine.Rect>.Check(L, 3);
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 5);
				UnityEngine.GUIStyle arg5 = (UnityEngine.GUIStyle)ToLua.CheckObject(L, 6, typeof(UnityEngine.GUIStyle));
				UnityEngine.GUIStyle arg6 = (UnityEngine.GUIStyle)ToLua.CheckObject(L, 7, typeof(UnityEngine.GUIStyle));
				UnityEngine.Vector2 o = UnityEngine.GUI.BeginScrollView(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Raised for counts other than 3, 5 or 7, or for a five-argument call whose slots
				// 4 and 5 hold mixed types.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.BeginScrollView");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EndScrollView(IntPtr L)
	{
		try
		{
			// EndScrollView accepts nothing, or a single boolean. More than one argument is
			// rejected.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.GUI.EndScrollView();
				return 0;
			}
			else if (count == 1)
			{
				// The optional argument must be an actual Lua boolean. luaL_checkboolean raises an
				// error for nil or numbers.
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
				UnityEngine.GUI.EndScrollView(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.EndScrollView");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ScrollTo(IntPtr L)
	{
		try
		{
			// Takes exactly one Rect. GUI uses it to scroll the enclosing scroll views so that the
			// Rect becomes visible.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
			UnityEngine.GUI.ScrollTo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ScrollTowards(IntPtr L)
	{
		try
		{
			// Requires a Rect and a numeric maximum delta. The delta is narrowed to float before
			// the call.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 1);
			System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			bool o = UnityEngine.GUI.ScrollTowards(arg0, arg1);
			// The boolean result from GUI is returned to Lua as one value.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Window(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Window takes an int id, a Rect, a WindowFunction delegate and a title at slot 4.
			// Four-argument calls are split by the title type, and five-argument calls add a
			// GUIStyle at slot 5.
			if (count == 4 && TypeChecker.CheckTypes<System.String>(L, 4))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Rect arg1 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				// CheckDelegate requires slot 3 to be convertible to GUI.WindowFunction, for
				// example a delegate made through the WindowFunction factory registered above.
				// Otherwise a Lua error is raised.
				UnityEngine.GUI.WindowFunction arg2 = (UnityEngine.GUI.WindowFunction)ToLua.CheckDelegate<UnityEngine.GUI.WindowFunction>(L, 3);
				System.String arg3 = ToLua.ToString(L, 4);
				var o = UnityEngine.GUI.Window(arg0, arg1, arg2, arg3);
				// GUI.Window returns the window's Rect, and PushValue hands it to Lua so it can be
				// stored and passed back as slot 2 on later frames.
				ToLua.PushValue(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityEngine.Texture>(L, 4))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Rect arg1 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				UnityEngine.GUI.WindowFunction arg2 = (UnityEngine.GUI.WindowFunction)ToLua.CheckDelegate<UnityEngine.GUI.WindowFunction>(L, 3);
				UnityEngine.Texture arg3 = (UnityEngine.Texture)ToLua.ToObject(L, 4);
				var o = UnityEngine.GUI.Window(arg0, arg1, arg2, arg3);
				ToLua.PushValue(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityEngine.GUIContent>(L, 4))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Rect arg1 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				UnityEngine.GUI.WindowFunction arg2 = (UnityEngine.GUI.WindowFunction)ToLua.CheckDelegate<UnityEngine.GUI.WindowFunction>(L, 3);
				UnityEngine.GUIContent arg3 = (UnityEngine.GUIContent)ToLua.ToObject(L, 4);
				var o = UnityEngine.GUI.Window(arg0, arg1, arg2, arg3);
				ToLua.PushValue(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<System.String, UnityEngine.GUIStyle>(L, 4))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Rect arg1 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				UnityEngine.GUI.WindowFunction arg2 = (UnityEngine.GUI.WindowFunction)ToLua.CheckDelegate<UnityEngine.GUI.WindowFunction>(L, 3);
				System.String arg3 = ToLua.ToString(L, 4);
				UnityEngine.GUIStyle arg4 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 5);
				var o = UnityEngine.GUI.Window(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushValue(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityEngine.Texture, UnityEngine.GUIStyle>(L, 4))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Rect arg1 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				UnityEngine.GUI.WindowFunction arg2 = (UnityEngine.GUI.WindowFunction)ToLua.CheckDelegate<UnityEngine.GUI.WindowFunction>(L, 3);
				UnityEngine.Texture arg3 = (UnityEngine.Texture)ToLua.ToObject(L, 4);
				UnityEngine.GUIStyle arg4 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 5);
				var o = UnityEngine.GUI.Window(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushValue(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityEngine.GUIContent, UnityEngine.GUIStyle>(L, 4))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Rect arg1 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				UnityEngine.GUI.WindowFunction arg2 = (UnityEngine.GUI.WindowFunction)ToLua.CheckDelegate<UnityEngine.GUI.WindowFunction>(L, 3);
				UnityEngine.GUIContent arg3 = (UnityEngine.GUIContent)ToLua.ToObject(L, 4);
				UnityEngine.GUIStyle arg4 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 5);
				var o = UnityEngine.GUI.Window(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushValue(L, o);
				return 1;
			}
			else
			{
				// Counts other than 4 or 5, or title and style types that no branch accepts, raise
				// this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.Window");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ModalWindow(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// ModalWindow has the same six argument shapes as Window and also returns the window's
			// Rect. The dispatch order is identical: string, Texture, then GUIContent, with the
			// style variants after them.
			if (count == 4 && TypeChecker.CheckTypes<System.String>(L, 4))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Rect arg1 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				UnityEngine.GUI.WindowFunction arg2 = (UnityEngine.GUI.WindowFunction)ToLua.CheckDelegate<UnityEngine.GUI.WindowFunction>(L, 3);
				System.String arg3 = ToLua.ToString(L, 4);
				var o = UnityEngine.GUI.ModalWindow(arg0, arg1, arg2, arg3);
				ToLua.PushValue(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityEngine.Texture>(L, 4))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Rect arg1 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				UnityEngine.GUI.WindowFunction arg2 = (UnityEngine.GUI.WindowFunction)ToLua.CheckDelegate<UnityEngine.GUI.WindowFunction>(L, 3);
				UnityEngine.Texture arg3 = (UnityEngine.Texture)ToLua.ToObject(L, 4);
				var o = UnityEngine.GUI.ModalWindow(arg0, arg1, arg2, arg3);
				ToLua.PushValue(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<UnityEngine.GUIContent>(L, 4))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Rect arg1 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				UnityEngine.GUI.WindowFunction arg2 = (UnityEngine.GUI.WindowFunction)ToLua.CheckDelegate<UnityEngine.GUI.WindowFunction>(L, 3);
				UnityEngine.GUIContent arg3 = (UnityEngine.GUIContent)ToLua.ToObject(L, 4);
				var o = UnityEngine.GUI.ModalWindow(arg0, arg1, arg2, arg3);
				ToLua.PushValue(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<System.String, UnityEngine.GUIStyle>(L, 4))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Rect arg1 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				UnityEngine.GUI.WindowFunction arg2 = (UnityEngine.GUI.WindowFunction)ToLua.CheckDelegate<UnityEngine.GUI.WindowFunction>(L, 3);
				System.String arg3 = ToLua.ToString(L, 4);
				UnityEngine.GUIStyle arg4 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 5);
				var o = UnityEngine.GUI.ModalWindow(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushValue(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityEngine.Texture, UnityEngine.GUIStyle>(L, 4))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Rect arg1 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				UnityEngine.GUI.WindowFunction arg2 = (UnityEngine.GUI.WindowFunction)ToLua.CheckDelegate<UnityEngine.GUI.WindowFunction>(L, 3);
				UnityEngine.Texture arg3 = (UnityEngine.Texture)ToLua.ToObject(L, 4);
				UnityEngine.GUIStyle arg4 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 5);
				var o = UnityEngine.GUI.ModalWindow(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushValue(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityEngine.GUIContent, UnityEngine.GUIStyle>(L, 4))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Rect arg1 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				UnityEngine.GUI.WindowFunction arg2 = (UnityEngine.GUI.WindowFunction)ToLua.CheckDelegate<UnityEngine.GUI.WindowFunction>(L, 3);
				UnityEngine.GUIContent arg3 = (UnityEngine.GUIContent)ToLua.ToObject(L, 4);
				UnityEngine.GUIStyle arg4 = (UnityEngine.GUIStyle)ToLua.ToObject(L, 5);
				var o = UnityEngine.GUI.ModalWindow(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushValue(L, o);
				return 1;
			}
			else
			{
				// Invalid shapes raise here, just as they do for Window.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.GUI.ModalWindow");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_color(IntPtr L)
	{
		try
		{
			// Getters ignore the stack and push the current static value as their one result. The
			// Color is pushed through tolua's value conversion.
			ToLua.Push(L, UnityEngine.GUI.color);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_backgroundColor(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UnityEngine.GUI.backgroundColor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_contentColor(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UnityEngine.GUI.contentColor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_changed(IntPtr L)
	{
		try
		{
			// GUI.changed is passed through as a plain Lua boolean.
			LuaDLL.lua_pushboolean(L, UnityEngine.GUI.changed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_enabled(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, UnityEngine.GUI.enabled);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_depth(IntPtr L)
	{
		try
		{
			// The depth int is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, UnityEngine.GUI.depth);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_skin(IntPtr L)
	{
		try
		{
			// The skin is pushed with PushSealed, tolua's path for wrapping an object reference.
			ToLua.PushSealed(L, UnityEngine.GUI.skin);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_matrix(IntPtr L)
	{
		try
		{
			// The Matrix4x4 is pushed through PushValue, the same path Window uses for its Rect
			// result.
			ToLua.PushValue(L, UnityEngine.GUI.matrix);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_tooltip(IntPtr L)
	{
		try
		{
			// The tooltip string is pushed as a Lua string.
			LuaDLL.lua_pushstring(L, UnityEngine.GUI.tooltip);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_color(IntPtr L)
	{
		try
		{
			// Setters read the new value from slot 2 and leave slot 1 untouched. ToColor converts
			// slot 2 without a checking call.
			UnityEngine.Color v = ToLua.ToColor(L, 2);
			UnityEngine.GUI.color = v;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_backgroundColor(IntPtr L)
	{
		try
		{
			UnityEngine.Color v = ToLua.ToColor(L, 2);
			UnityEngine.GUI.backgroundColor = v;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_contentColor(IntPtr L)
	{
		try
		{
			UnityEngine.Color v = ToLua.ToColor(L, 2);
			UnityEngine.GUI.contentColor = v;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_changed(IntPtr L)
	{
		try
		{
			// changed and enabled require a real Lua boolean, so assigning nil raises a Lua error
			// and does not clear the flag.
			bool v = LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.GUI.changed = v;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_enabled(IntPtr L)
	{
		try
		{
			bool v = LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.GUI.enabled = v;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_depth(IntPtr L)
	{
		try
		{
			// The new depth is truncated to int, so assigning 2.8 stores 2.
			int v = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GUI.depth = v;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_skin(IntPtr L)
	{
		try
		{
			// CheckObject requires a GUISkin at slot 2 and raises a Lua error for any other type.
			UnityEngine.GUISkin v = (UnityEngine.GUISkin)ToLua.CheckObject(L, 2, typeof(UnityEngine.GUISkin));
			UnityEngine.GUI.skin = v;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_matrix(IntPtr L)
	{
		try
		{
			// The matrix is read through StackTraits<Matrix4x4>.Check, which raises a Lua error if
			// slot 2 cannot be read as a matrix.
			UnityEngine.Matrix4x4 v = StackTraits<UnityEngine.Matrix4x4>.Check(L, 2);
			UnityEngine.GUI.matrix = v;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_tooltip(IntPtr L)
	{
		try
		{
			// CheckString requires a string at slot 2, so a non-string value raises a Lua error.
			string v = ToLua.CheckString(L, 2);
			UnityEngine.GUI.tooltip = v;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UnityEngine_GUI_WindowFunction(IntPtr L)
    {
        try
        {
            // Slot 1 must always be a Lua function, and CheckLuaFunction raises an error
            // otherwise, including for a call with no arguments. The argument count then decides
            // whether a self table is bound.
            int count = LuaDLL.lua_gettop(L);
            LuaFunction func = ToLua.CheckLuaFunction(L, 1);

            if (count == 1)
            {
                // With exactly one argument the delegate wraps only the function.
                Delegate arg0 = DelegateTraits<UnityEngine.GUI.WindowFunction>.Create(func);
                ToLua.Push(L, arg0);
            }
            else
            {
                // Any count other than 1 requires a table at slot 2, and that table is bound as
                // self when the delegate runs. Extra arguments after slot 2 are ignored.
                LuaTable self = ToLua.CheckLuaTable(L, 2);
                Delegate arg0 = DelegateTraits<UnityEngine.GUI.WindowFunction>.Create(func, self);
                ToLua.Push(L, arg0);
            }

            // Both branches push exactly one delegate, so the factory always returns one value to
            // Lua on success.
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}

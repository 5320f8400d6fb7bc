/// <summary>
/// Exposes the LongPressEvent MonoBehaviour to Lua through ToLua. Register builds the Lua class
/// table. Each static callback is invoked by the Lua VM with a raw state pointer, reads its
/// arguments from the Lua stack, forwards them to the C# member and returns how many values it
/// pushed. Every callback catches exceptions and hands them to toluaL_exception, so errors reach
/// Lua as Lua errors instead of crossing the native boundary. Property accessors treat stack slot 1
/// as the instance, and the two delegate factories turn Lua functions into C# delegates.
/// </summary>
public class LongPressEventWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Registering MonoBehaviour as the base lets inherited members resolve through the base
		// class; every RegFunction and RegVar below lands on this class table only because it sits
		// between BeginClass and EndClass.
		L.BeginClass(typeof(LongPressEvent), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("AddLongPress", new LuaInterface.LuaCSFunction(AddLongPress));
		L.RegFunction("RemoveLongPress", new LuaInterface.LuaCSFunction(RemoveLongPress));
		L.RegFunction("OnPointerDown", new LuaInterface.LuaCSFunction(OnPointerDown));
		L.RegFunction("OnUpdateSelected", new LuaInterface.LuaCSFunction(OnUpdateSelected));
		L.RegFunction("OnPointerUp", new LuaInterface.LuaCSFunction(OnPointerUp));
		// Equality goes through UnityEngine.Object, so Unity's overloaded == applies and a
		// destroyed component compares equal to nil.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter, so Lua reads and writes of the field route
		// through the matching callbacks below.
		L.RegVar("pressCallback", new LuaInterface.LuaCSFunction(get_pressCallback), new LuaInterface.LuaCSFunction(set_pressCallback));
		L.RegVar("longPressCallback", new LuaInterface.LuaCSFunction(get_longPressCallback), new LuaInterface.LuaCSFunction(set_longPressCallback));
		// The Lua field name matches the C# member's spelling exactly, so Lua code must use this
		// same spelling.
		L.RegVar("OnPressDownHanlder", new LuaInterface.LuaCSFunction(get_OnPressDownHanlder), new LuaInterface.LuaCSFunction(set_OnPressDownHanlder));
		L.RegVar("OnPressUpHanlder", new LuaInterface.LuaCSFunction(get_OnPressUpHanlder), new LuaInterface.LuaCSFunction(set_OnPressUpHanlder));
		// These two entries are the delegate types, not instance methods; calling them from Lua
		// returns a delegate built from a Lua function.
		L.RegFunction("OnPressUp", new LuaInterface.LuaCSFunction(LongPressEvent_OnPressUp));
		L.RegFunction("OnPressDown", new LuaInterface.LuaCSFunction(LongPressEvent_OnPressDown));
		L.EndClass();
	}
	
	/// <summary>
	/// The attribute marks the static method as callable from native code, which AOT platforms need
	/// for callbacks handed to the Lua VM.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddLongPress(System.IntPtr L)
	{
		try {
			// This is a static call with no self, so exactly two arguments are expected: the
			// GameObject and the Lua function. It returns 0 because nothing is pushed.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			
			LongPressEvent.AddLongPress(arg0, arg1);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveLongPress(System.IntPtr L)
	{
		try {
			// The static call takes only the GameObject, so exactly one argument is expected.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			
			LongPressEvent.RemoveLongPress(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnPointerDown(System.IntPtr L)
	{
		try {
			// There are two arguments because slot 1 is the instance of a colon call, as in
			// obj:OnPointerDown(data).
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LongPressEvent obj = (LongPressEvent)LuaInterface.ToLua.CheckObject<LongPressEvent>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerDown(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnUpdateSelected(System.IntPtr L)
	{
		try {
			// This has the same layout as OnPointerDown, but the argument is checked only as
			// BaseEventData.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LongPressEvent obj = (LongPressEvent)LuaInterface.ToLua.CheckObject<LongPressEvent>(L, 1);
			UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.BaseEventData>(L, 2);
			obj.OnUpdateSelected(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnPointerUp(System.IntPtr L)
	{
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LongPressEvent obj = (LongPressEvent)LuaInterface.ToLua.CheckObject<LongPressEvent>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerUp(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a nil slot becomes null. For example, comparing a
			// destroyed instance with nil yields true through Unity's ==.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = (arg0 == arg1);
			// Exactly one boolean is pushed, which matches the return of 1.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_pressCallback(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass it with the message, letting a nil
		// self be reported as indexing a nil value.
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The cast is unchecked; when self was nil, obj is null and the field read throws
			// NullReferenceException, which the catch below turns into a Lua error.
			LongPressEvent obj = (LongPressEvent)o;
			LongPressEvent.LongPressUnityEvent ret = obj.pressCallback;
			// The UnityEvent is pushed as an object reference, so Lua receives the same event
			// instance rather than a copy of its listeners.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pressCallback on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_longPressCallback(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LongPressEvent obj = (LongPressEvent)o;
			LongPressEvent.LongPressUnityEvent ret = obj.longPressCallback;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index longPressCallback on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnPressDownHanlder(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LongPressEvent obj = (LongPressEvent)o;
			LongPressEvent.OnPressDown ret = obj.OnPressDownHanlder;
			// Delegate-typed fields use Push instead of PushObject, which lets ToLua handle the
			// value as a delegate.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnPressDownHanlder on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnPressUpHanlder(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LongPressEvent obj = (LongPressEvent)o;
			LongPressEvent.OnPressUp ret = obj.OnPressUpHanlder;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnPressUpHanlder on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_pressCallback(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LongPressEvent obj = (LongPressEvent)o;
			// Slot 1 is self and slot 2 is the new value, which must check as a
			// LongPressUnityEvent or the assignment never happens.
			LongPressEvent.LongPressUnityEvent arg0 = (LongPressEvent.LongPressUnityEvent)LuaInterface.ToLua.CheckObject<LongPressEvent.LongPressUnityEvent>(L, 2);
			obj.pressCallback = arg0;
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pressCallback on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_longPressCallback(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LongPressEvent obj = (LongPressEvent)o;
			LongPressEvent.LongPressUnityEvent arg0 = (LongPressEvent.LongPressUnityEvent)LuaInterface.ToLua.CheckObject<LongPressEvent.LongPressUnityEvent>(L, 2);
			obj.longPressCallback = arg0;
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index longPressCallback on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnPressDownHanlder(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LongPressEvent obj = (LongPressEvent)o;
			// CheckDelegate reads slot 2 as an OnPressDown delegate, so Lua can assign a value
			// that converts to this delegate type.
			LongPressEvent.OnPressDown arg0 = (LongPressEvent.OnPressDown)LuaInterface.ToLua.CheckDelegate<LongPressEvent.OnPressDown>(L, 2);
			obj.OnPressDownHanlder = arg0;
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnPressDownHanlder on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnPressUpHanlder(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			LongPressEvent obj = (LongPressEvent)o;
			// This works like the OnPressDownHanlder setter but for the OnPressUp delegate type.
			LongPressEvent.OnPressUp arg0 = (LongPressEvent.OnPressUp)LuaInterface.ToLua.CheckDelegate<LongPressEvent.OnPressUp>(L, 2);
			obj.OnPressUpHanlder = arg0;
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index OnPressUpHanlder on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LongPressEvent_OnPressUp(System.IntPtr L)
	{
		try {
			// The argument count picks the overload. One argument means a plain function, and any
			// other count reads a function plus a self table. For example, three arguments still
			// use only slots 1 and 2, and zero arguments fail the function check.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LongPressEvent.OnPressUp func = LuaInterface.DelegateTraits<LongPressEvent.OnPressUp>.Create(arg0);
				LuaInterface.ToLua.Push(L, func);
			}
			else {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable obj = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// The table is passed along with the function, so the resulting delegate calls the
				// Lua function with that table bound as self.
				LongPressEvent.OnPressUp func = LuaInterface.DelegateTraits<LongPressEvent.OnPressUp>.Create(arg0, obj);
				LuaInterface.ToLua.Push(L, func);
			}
			// Both branches push exactly one delegate, so the return is always 1 on success.
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LongPressEvent_OnPressDown(System.IntPtr L)
	{
		try {
			// This mirrors the OnPressUp factory but creates an OnPressDown delegate.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1) {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LongPressEvent.OnPressDown func = LuaInterface.DelegateTraits<LongPressEvent.OnPressDown>.Create(arg0);
				LuaInterface.ToLua.Push(L, func);
			}
			else {
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable obj = LuaInterface.ToLua.CheckLuaTable(L, 2);
				LongPressEvent.OnPressDown func = LuaInterface.DelegateTraits<LongPressEvent.OnPressDown>.Create(arg0, obj);
				LuaInterface.ToLua.Push(L, func);
			}
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}

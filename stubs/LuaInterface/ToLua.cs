// Stand-in for ToLua's stack API (LuaInterface: LuaDLL, ToLua, TypeChecker, traits), on KeraLua. Not ToLua's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    // Raising functions record the message; the trampoline around every registered function raises it in Lua.
    public static class LuaDLL
    {
        [ThreadStatic] internal static string pending;

        public static int lua_gettop(IntPtr L) { return LuaState.W(L).GetTop(); }
        public static void lua_pushboolean(IntPtr L, bool b) { LuaState.W(L).PushBoolean(b); }
        public static void lua_pushinteger(IntPtr L, long n) { LuaState.W(L).PushInteger(n); }
        public static void lua_pushnumber(IntPtr L, double n) { LuaState.W(L).PushNumber(n); }
        public static void lua_pushstring(IntPtr L, string s) { var l = LuaState.W(L); if (s == null) l.PushNil(); else l.PushString(s); }
        public static bool lua_toboolean(IntPtr L, int idx) { return LuaState.W(L).ToBoolean(idx); }
        public static double lua_tonumber(IntPtr L, int idx) { return LuaState.W(L).ToNumber(idx); }
        public static int lua_isuserdata(IntPtr L, int idx) { return LuaState.W(L).IsUserData(idx) ? 1 : 0; }

        /// <summary>
        /// Only an actual number passes; unlike Lua's luaL_checknumber, a numeric string such as
        /// "12" is rejected here rather than converted.
        /// </summary>
        public static double luaL_checknumber(IntPtr L, int idx)
        {
            var l = LuaState.W(L, out var s);
            if (l.Type(idx) != LuaType.Number) throw ToLua.TypeError(l, s, idx, "number");
            return l.ToNumber(idx);
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            var l = LuaState.W(L, out var s);
            if (l.Type(idx) != LuaType.Boolean) throw ToLua.TypeError(l, s, idx, "boolean");
            return l.ToBoolean(idx);
        }

        public static long tolua_checkint64(IntPtr L, int idx)
        {
            var l = LuaState.W(L, out var s);
            switch (l.Type(idx))
            {
                case LuaType.Number: return l.IsInteger(idx) ? l.ToInteger(idx) : (long)l.ToNumber(idx);
                case LuaType.String: if (long.TryParse(l.ToString(idx, false), out long v)) return v; break;
                case LuaType.UserData: if (s.UD(l, idx) is long n) return n; break;
            }
            throw ToLua.TypeError(l, s, idx, "int64");
        }

        /// <summary>
        /// Unlike ToLua's luaL_throw, which raises through lua_error and never returns, this
        /// returns 0, so code after the call keeps running until the trampoline raises the recorded
        /// message.
        /// </summary>
        public static int luaL_throw(IntPtr L, string msg) { pending = msg ?? "error"; return 0; }
        public static int toluaL_exception(IntPtr L, Exception e) { return toluaL_exception(L, e, null, null); }

        public static int toluaL_exception(IntPtr L, Exception e, object o, string msg)
        {
            pending = o == null && msg != null ? msg : e.Message;
            return 0;
        }
    }

    public static class ToLua
    {
        static readonly Dictionary<Type, string[]> Shapes = new Dictionary<Type, string[]>
        {
            { typeof(Vector2), new[] { "x", "y" } }, { typeof(Vector3), new[] { "x", "y", "z" } },
            { typeof(Vector4), new[] { "x", "y", "z", "w" } }, { typeof(Color), new[] { "r", "g", "b", "a" } },
            { typeof(Rect), new[] { "x", "y", "width", "height" } },
        };

        internal static LuaException TypeError(Lua l, LuaState s, int pos, string expected)
        {
            var got = s.UD(l, pos)?.GetType().FullName ?? l.TypeName(l.Type(pos));
            return new LuaException("bad argument #" + pos + " (" + expected + " expected, got " + got + ")");
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaState.W(L).GetTop();
            if (n != count) throw new LuaException("no overload takes " + n + " arguments (expected " + count + ")");
        }

        // ---- reading ----
        internal static object Get(Lua l, LuaState s, int i)
        {
            switch (l.Type(i))
            {
                case LuaType.Number: return l.ToNumber(i);
                case LuaType.String: return l.ToString(i, false);
                case LuaType.Boolean: return l.ToBoolean(i);
                case LuaType.Table: l.PushCopy(i); return new LuaTable(l.Ref(LuaRegistry.Index), s);
                case LuaType.Function: l.PushCopy(i); return new LuaFunction(l.Ref(LuaRegistry.Index), s);
                case LuaType.UserData: return s.UD(l, i);
                default: return null;
            }
        }

        public static object ToObject(IntPtr L, int pos) { var l = LuaState.W(L, out var s); return Get(l, s, pos); }
        public static object ToVarObject(IntPtr L, int pos) { return ToObject(L, pos); }

        public static object[] ToParamsObject(IntPtr L, int start, int count)
        {
            var r = new object[Math.Max(count, 0)];
            for (int i = 0; i < r.Length; i++) r[i] = ToObject(L, start + i);
            return r;
        }

        public static string ToString(IntPtr L, int pos)
        {
            var l = LuaState.W(L);
            var t = l.Type(pos);
            return t == LuaType.String || t == LuaType.Number ? l.ToString(pos, false) : null;
        }

        public static LuaTable ToLuaTable(IntPtr L, int pos) { return ToObject(L, pos) as LuaTable; }

        // Vector2/3/4, Color, Rect travel as tables {x=,y=...}; any boxed value userdata is read back as is.
        internal static object ToStruct(Lua l, LuaState s, int i, Type t)
        {
            if (l.Type(i) != LuaType.Table || !Shapes.TryGetValue(t, out var names)) return s.UD(l, i);
            i = l.AbsIndex(i);
            object box = Activator.CreateInstance(t);
            foreach (var n in names)
            {
                l.PushString(n);
                float v = l.RawGet(i) == LuaType.Number ? (float)l.ToNumber(-1) : 0f;
                l.Pop(1);
                var f = t.GetField(n);
                if (f != null) f.SetValue(box, v); else t.GetProperty(n).SetValue(box, v);
            }
            return box;
        }

        static T ToStruct<T>(IntPtr L, int pos) where T : struct
        {
            var l = LuaState.W(L, out var s);
            return ToStruct(l, s, pos, typeof(T)) is T v ? v : default;
        }

        public static Vector2 ToVector2(IntPtr L, int pos) { return ToStruct<Vector2>(L, pos); }
        public static Vector4 ToVector4(IntPtr L, int pos) { return ToStruct<Vector4>(L, pos); }
        public static Color ToColor(IntPtr L, int pos) { return ToStruct<Color>(L, pos); }

        public static T[] ToObjectArray<T>(IntPtr L, int pos)
        {
            var l = LuaState.W(L, out var s);
            if (l.Type(pos) == LuaType.UserData) return s.UD(l, pos) as T[];
            if (l.Type(pos) != LuaType.Table) return null;
            pos = l.AbsIndex(pos);
            var r = new T[(int)l.RawLen(pos)];
            for (int i = 0; i < r.Length; i++)
            {
                l.RawGetInteger(pos, i + 1);
                r[i] = (T)ConvertTo(Get(l, s, -1), typeof(T));
                l.Pop(1);
            }
            return r;
        }

        public static string[] ToStringArray(IntPtr L, int pos) { return ToObjectArray<string>(L, pos); }

        // ---- checking (raise on a wrong type; nil gives null) ----
        public static object CheckObject(IntPtr L, int pos, Type t)
        {
            var l = LuaState.W(L, out var s);
            if (l.IsNoneOrNil(pos)) return null;
            var o = s.UD(l, pos);
            if (o != null && t.IsInstanceOfType(o)) return o;
            throw TypeError(l, s, pos, t.FullName);
        }

        public static object CheckObject<T>(IntPtr L, int pos) { return CheckObject(L, pos, typeof(T)); }

        public static string CheckString(IntPtr L, int pos)
        {
            var l = LuaState.W(L, out var s);
            var t = l.Type(pos);
            if (t == LuaType.String) return l.ToString(pos, false);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            throw TypeError(l, s, pos, "string");
        }

        static T CheckRef<T>(IntPtr L, int pos, LuaType want, string name) where T : class
        {
            var l = LuaState.W(L, out var s);
            var t = l.Type(pos);
            if (t == want) return (T)Get(l, s, pos);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            throw TypeError(l, s, pos, name);
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos) { return CheckRef<LuaFunction>(L, pos, LuaType.Function, "function"); }
        public static LuaTable CheckLuaTable(IntPtr L, int pos) { return CheckRef<LuaTable>(L, pos, LuaType.Table, "table"); }

        public static Delegate CheckDelegate<T>(IntPtr L, int pos)
        {
            var l = LuaState.W(L, out var s);
            if (l.Type(pos) == LuaType.Function) return DelegateFactory.Make(typeof(T), CheckLuaFunction(L, pos), null);
            return (Delegate)CheckObject(L, pos, typeof(T));
        }

        public static byte[] CheckByteBuffer(IntPtr L, int pos)
        {
            var l = LuaState.W(L, out var s);
            switch (l.Type(pos))
            {
                case LuaType.String: return l.ToBuffer(pos, false);
                case LuaType.Nil: case LuaType.None: return null;
                case LuaType.UserData:
                    var o = s.UD(l, pos);
                    if (o is byte[] b) return b;
                    if (o is LuaByteBuffer lb) return lb.buffer;
                    break;
            }
            throw TypeError(l, s, pos, "byte string");
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int pos)
        {
            var l = LuaState.W(L, out var s);
            var t = l.Type(pos);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            return ToObjectArray<T>(L, pos) ?? throw TypeError(l, s, pos, typeof(T[]).FullName);
        }

        public static string[] CheckStringArray(IntPtr L, int pos) { return CheckObjectArray<string>(L, pos); }

        // ---- pushing ----
        public static void Push(IntPtr L, object o) { var l = LuaState.W(L, out var s); Push(l, s, o); }
        public static void PushObject(IntPtr L, object o) { Push(L, o); }
        public static void PushSealed<T>(IntPtr L, T o) { Push(L, o); }
        public static void PushValue<T>(IntPtr L, T v) where T : struct { Push(L, v); }

        internal static void Push(Lua l, LuaState s, object o)
        {
            l.CheckStack(2);
            switch (o)
            {
                case null: l.PushNil(); return;
                case string str: l.PushString(str); return;
                case bool b: l.PushBoolean(b); return;
                case double d: l.PushNumber(d); return;
                case float f: l.PushNumber(f); return;
                case decimal m: l.PushNumber((double)m); return;
                case char c: l.PushInteger(c); return;
                case ulong u: l.PushNumber(u); return;
                case LuaByteBuffer bb: l.PushBuffer(bb.buffer ?? new byte[0]); return;
                case LuaFunction fn: l.RawGetInteger(LuaRegistry.Index, fn.reference); return;
                case LuaTable tb: l.RawGetInteger(LuaRegistry.Index, tb.reference); return;
            }
            var t = o.GetType();
            if (t.IsPrimitive && o is IConvertible) { l.PushInteger(Convert.ToInt64(o)); return; }
            if (Shapes.TryGetValue(t, out var names))
            {
                l.CreateTable(0, names.Length);
                foreach (var n in names)
                {
                    var v = (object)t.GetField(n)?.GetValue(o) ?? t.GetProperty(n).GetValue(o);
                    l.PushNumber(Convert.ToDouble(v));
                    l.SetField(-2, n);
                }
                return;
            }
            s.PushUD(l, o);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            var o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o == null ? "null" : o.ToString());
            return 1;
        }

        // ---- conversion of Lua values to C# types ----
        internal static object ConvertTo(object o, Type t)
        {
            if (o == null) return t.IsValueType && Nullable.GetUnderlyingType(t) == null ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(o)) return o;
            if (t == typeof(string)) return o is double d ? Num(d) : o is bool b ? (b ? "true" : "false") : o.ToString();
            var u = Nullable.GetUnderlyingType(t) ?? t;
            if (u.IsEnum) return Enum.ToObject(u, Convert.ToInt64(o));
            if (u == typeof(char)) return o is string str && str.Length > 0 ? str[0] : (char)Convert.ToInt32(o);
            if (o is LuaFunction f && typeof(Delegate).IsAssignableFrom(t)) return DelegateFactory.Make(t, f, null);
            return Convert.ChangeType(o, u, CultureInfo.InvariantCulture);
        }

        static string Num(double d)
        {
            return d == Math.Floor(d) && Math.Abs(d) < 1e15 ? ((long)d).ToString(CultureInfo.InvariantCulture) : d.ToString("R", CultureInfo.InvariantCulture);
        }
    }

    public static class TypeChecker
    {
        public static bool CheckTypes<T1>(IntPtr L, int begin) { return Is<T1>(L, begin); }
        public static bool CheckTypes<T1, T2>(IntPtr L, int begin) { return Is<T1>(L, begin) && Is<T2>(L, begin + 1); }
        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int begin) { return Is<T1>(L, begin) && Is<T2>(L, begin + 1) && Is<T3>(L, begin + 2); }

        public static bool CheckEnumType(Type t, IntPtr L, int pos)
        {
            var l = LuaState.W(L, out var s);
            return s.UD(l, pos)?.GetType() == t;
        }

        static bool Is<T>(IntPtr L, int pos) { return TypeTraits<T>.Check != null ? TypeTraits<T>.Check(L, pos) : Is(typeof(T), L, pos); }

        static bool Is(Type t, IntPtr L, int pos)
        {
            var l = LuaState.W(L, out var s);
            if (t == typeof(object)) return true;
            switch (l.Type(pos))
            {
                case LuaType.Nil: case LuaType.None: return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
                case LuaType.Number: return t.IsPrimitive && t != typeof(bool) || t == typeof(decimal);
                case LuaType.String: return t == typeof(string) || t == typeof(LuaByteBuffer) || t == typeof(byte[]);
                case LuaType.Boolean: return t == typeof(bool);
                case LuaType.Function: return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
                case LuaType.Table: return t == typeof(LuaTable) || t.IsArray || t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Vector4) || t == typeof(Color) || t == typeof(Rect);
                case LuaType.UserData: return t.IsInstanceOfType(s.UD(l, pos));
                default: return false;
            }
        }
    }

    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check;
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, v) => ToLua.Push(L, v);

        public static T Check(IntPtr L, int pos)
        {
            var l = LuaState.W(L, out var s);
            if (ToLua.ToStruct(l, s, pos, typeof(T)) is T v) return v;
            throw ToLua.TypeError(l, s, pos, typeof(T).FullName);
        }
    }

    public static class DelegateTraits<T>
    {
        public static T Create(LuaFunction func) { return (T)(object)DelegateFactory.Make(typeof(T), func, null); }
        public static T Create(LuaFunction func, LuaTable self) { return (T)(object)DelegateFactory.Make(typeof(T), func, self); }
    }

    // Builds a real delegate of any type: its parameters go to the Lua function (after self when bound)
    // and the first result is converted to the return type.
    static class DelegateFactory
    {
        internal sealed class Closure
        {
            public LuaFunction f;
            public LuaTable self;

            public object Run(object[] a)
            {
                if (self != null) a = new object[] { self }.Concat(a).ToArray();
                var r = f.Invoke(a);
                return r.Length > 0 ? r[0] : null;
            }
        }

        static readonly Dictionary<Type, Func<Closure, Delegate>> makers = new Dictionary<Type, Func<Closure, Delegate>>();

        internal static Delegate Make(Type t, LuaFunction f, LuaTable self)
        {
            if (f == null) return null;
            Func<Closure, Delegate> mk;
            lock (makers)
                if (!makers.TryGetValue(t, out mk)) makers[t] = mk = Build(t);
            return mk(new Closure { f = f, self = self });
        }

        static Func<Closure, Delegate> Build(Type t)
        {
            var inv = t.GetMethod("Invoke");
            var c = Expression.Parameter(typeof(Closure), "c");
            var ps = inv.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression body = Expression.Call(c, typeof(Closure).GetMethod("Run"),
                Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))));
            if (inv.ReturnType != typeof(void))
                body = Expression.Convert(Expression.Call(typeof(ToLua).GetMethod("ConvertTo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static),
                    body, Expression.Constant(inv.ReturnType, typeof(Type))), inv.ReturnType);
            return Expression.Lambda<Func<Closure, Delegate>>(Expression.Lambda(t, body, ps), c).Compile();
        }
    }
}

// Stand-in for ToLua's references to Lua values (LuaInterface: LuaFunction, LuaTable, LuaByteBuffer). Not ToLua's code.
using System;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
    // Holds a registry reference until Dispose.
    public class LuaFunction : IDisposable
    {
        internal LuaState state;
        internal int reference;

        internal LuaFunction(int r, LuaState s) { reference = r; state = s; }

        public void Call() { Invoke(); }
        public void Call<T1>(T1 a) { Invoke(new object[] { a }); }
        public void Call<T1, T2>(T1 a, T2 b) { Invoke(new object[] { a, b }); }

        public R Invoke<T1, R>(T1 a)
        {
            var r = Invoke(new object[] { a });
            return (R)ToLua.ConvertTo(r.Length > 0 ? r[0] : null, typeof(R));
        }

        public object[] Invoke(params object[] args) { return state.Invoke(reference, args ?? new object[0]); } // stand-in only

        public void Dispose() { state?.Unref(reference); reference = 0; }
    }

    public class LuaTable : IDisposable
    {
        internal LuaState state;
        internal int reference;

        internal LuaTable(int r, LuaState s) { reference = r; state = s; }

        public object this[string key] => state.Index(reference, key);
        public object this[int key] => state.Index(reference, key);

        public int Length
        {
            get
            {
                var l = Push();
                int n = (int)l.RawLen(-1);
                l.Pop(1);
                return n;
            }
        }

        Lua Push()
        {
            var l = state.lua;
            l.CheckStack(3);
            l.RawGetInteger(LuaRegistry.Index, reference);
            return l;
        }

        public LuaFunction GetLuaFunction(string key)
        {
            var v = this[key];
            if (v is LuaFunction f) return f;
            (v as IDisposable)?.Dispose();
            return null;
        }

        public LuaTable GetMetaTable()
        {
            var l = Push();
            var m = l.GetMetaTable(-1) ? new LuaTable(l.Ref(LuaRegistry.Index), state) : null;
            l.Pop(1);
            return m;
        }

        // Identity: the same Lua table always gives the same string.
        public override string ToString()
        {
            var l = Push();
            var p = l.ToPointer(-1);
            l.Pop(1);
            return "table: 0x" + p.ToString("x");
        }

        public LuaDictTable<K, V> ToDictTable<K, V>()
        {
            var d = new Dictionary<K, V>();
            var l = Push();
            l.PushNil();
            while (l.Next(-2))
            {
                try { d[(K)ToLua.ConvertTo(ToLua.Get(l, state, -2), typeof(K))] = (V)ToLua.ConvertTo(ToLua.Get(l, state, -1), typeof(V)); }
                catch (Exception) { }
                l.Pop(1);
            }
            l.Pop(1);
            return new LuaDictTable<K, V>(d);
        }

        public void Dispose() { state?.Unref(reference); reference = 0; }
    }

    public class LuaDictTable<K, V>
    {
        readonly Dictionary<K, V> dict;
        internal LuaDictTable(Dictionary<K, V> d) { dict = d; }
        public Dictionary<K, V> ToDictionary() { return dict; }
    }

    public class LuaByteBuffer
    {
        public byte[] buffer;
        public LuaByteBuffer(byte[] buf) { buffer = buf; }
    }
}

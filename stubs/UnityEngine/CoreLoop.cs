// Stand-in for Unity's player loop, lifecycle messages, coroutines and Time (UnityEngine). Not Unity's code.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The clock starts when this class is initialized, so realtimeSinceStartup is not measured
        /// from game start as it is in Unity.
        /// </summary>
        static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
        internal static double exactTime;
        /// <summary>
        /// Each frame advances by the fixed step Host.RunFrame passes in, so deltaTime does not
        /// follow real elapsed time as it does in Unity.
        /// </summary>
        internal static void Advance(float step)
        {
            frameCount++;
            unscaledDeltaTime = step;
            deltaTime = step * timeScale;
            exactTime += deltaTime;
            time = (float)exactTime;
        }
        internal static void Reset() { exactTime = 0; deltaTime = unscaledDeltaTime = time = 0f; frameCount = 0; timeScale = 1f; }
    }

    public class YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }
    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        public bool isDone { get { return done; } }
        Action<AsyncOperation> onDone;
        public event Action<AsyncOperation> completed
        {
            add { if (done) value?.Invoke(this); else onDone += value; }
            remove { onDone -= value; }
        }
        internal void Finish() { done = true; var d = onDone; onDone = null; d?.Invoke(this); }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal float resumeAt;
        internal int yieldFrame;
        internal bool done;
    }

    static class Coroutines
    {
        static readonly List<Coroutine> running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine == null) return null;
            if (mb.gameObject == null || !mb.gameObject.Live)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = mb, root = routine };
            co.stack.Push(routine);
            running.Add(co);
            Step(co);
            return co;
        }
        internal static void Stop(MonoBehaviour mb, IEnumerator routine) { foreach (var c in running) if (c.owner == (object)mb && c.root == routine) c.done = true; }
        internal static void Stop(MonoBehaviour mb, Coroutine co) { if (co != null) co.done = true; }
        internal static void StopAll(MonoBehaviour mb) { foreach (var c in running) if (c.owner == (object)mb) c.done = true; }
        internal static void Clear() { running.Clear(); }

        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); co.done = true; break; }
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) co.done = true;
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction)) { co.stack.Push(nested); continue; }
                co.wait = y;
                co.yieldFrame = Time.frameCount;
                if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
                break;
            }
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            var w = co.wait;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || co.yieldFrame >= Time.frameCount) return false;
            switch (w)
            {
                case WaitForSeconds _: return Time.time >= co.resumeAt - 1e-5f;
                case CustomYieldInstruction c: return !c.keepWaiting;
                case AsyncOperation a: return a.isDone;
                case Coroutine c: return c.done;
                default: return true;
            }
        }

        internal static void Resume(bool endOfFrame)
        {
            foreach (var co in running.ToArray())
            {
                if (co.done) continue;
                if (!Object.Alive(co.owner)) { co.done = true; continue; }
                if (Ready(co, endOfFrame)) Step(co);
            }
            running.RemoveAll(c => c.done);
        }

    }

    static class Lifecycle
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly List<Component> live = new List<Component>();

        internal static MethodInfo FindMethod(Type t, string name, bool oneArg)
        {
            lock (cache)
            {
                var key = (t, oneArg ? name + "/1" : name);
                if (cache.TryGetValue(key, out var m)) return m;
                for (var k = t; m == null && k != null && k != typeof(Component); k = k.BaseType)
                    foreach (var mi in k.GetMethods(All))
                        if (mi.Name == name && mi.GetParameters().Length == (oneArg ? 1 : 0) && !mi.IsGenericMethodDefinition) { m = mi; break; }
                cache[key] = m;
                return m;
            }
        }

        static object Call(Component c, string name)
        {
            var m = FindMethod(c.GetType(), name, false);
            if (m == null) return null;
            try { return m.Invoke(c, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            return null;
        }

        internal static bool Message(Component c, string name, object value)
        {
            var m = value != null ? FindMethod(c.GetType(), name, true) ?? FindMethod(c.GetType(), name, false) : FindMethod(c.GetType(), name, false) ?? FindMethod(c.GetType(), name, true);
            if (m == null) return false;
            var ps = m.GetParameters();
            try
            {
                var r = m.Invoke(c, ps.Length == 0 ? null : new[] { value });
                if (r is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (ArgumentException e) { Debug.LogError("SendMessage " + name + ": " + e.Message); }
            return true;
        }

        static bool RequiresRect(Type t)
        {
            for (var k = t; k != null; k = k.BaseType)
            {
                if (k.Namespace == "UnityEngine.UI" || k.FullName == "UnityEngine.Canvas") return true;
                foreach (RequireComponent r in k.GetCustomAttributes(typeof(RequireComponent), false))
                    if (typeof(RectTransform).IsAssignableFrom(r.m_Type0) || typeof(RectTransform).IsAssignableFrom(r.m_Type1) || typeof(RectTransform).IsAssignableFrom(r.m_Type2)) return true;
            }
            return false;
        }

        internal static void UseRectTransform(GameObject go)
        {
            var old = go.tr;
            if (old is RectTransform) return;
            var rt = new RectTransform { go = go, parentT = old.parentT, localRot = old.localRot, localScl = old.localScl };
            rt.localPosition = old.localPos;
            if (old.parentT != null) old.parentT.children[old.parentT.children.IndexOf(old)] = rt;
            rt.children.AddRange(old.children);
            foreach (var c in rt.children) c.parentT = rt;
            go.components[go.components.IndexOf(old)] = rt;
            go.tr = rt;
            old.destroyed = true;
        }

        internal static Component Add(GameObject go, Type type)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract) { Debug.LogError("AddComponent: bad type " + type); return null; }
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (typeof(RectTransform).IsAssignableFrom(type)) UseRectTransform(go);
                return go.tr;
            }
            if (RequiresRect(type)) UseRectTransform(go);
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var need in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
                    if (need != null && !need.IsAbstract && go.GetComponent(need) == null) Add(go, need);
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = go;
            go.components.Add(c);
            if (!go.isAsset) { live.Add(c); Refresh(c); }
            return c;
        }

        internal static void Refresh(GameObject go)
        {
            if (go == null || go.isAsset) return;
            foreach (var c in go.components.ToArray()) Refresh(c);
            foreach (var t in go.tr.children.ToArray()) Refresh(t.gameObject);
        }

        internal static void Refresh(Component c)
        {
            if (c.destroyed || c is Transform) return;
            var go = c.go;
            bool on = go.Live;
            if (on && !c.awoken)
            {
                c.awoken = true;
                Call(c, "Awake");
                on = go.Live && !c.destroyed;
            }
            bool en = on && (!(c is Behaviour b) || b.enabled);
            if (en && !c.onEnabled)
            {
                c.onEnabled = true;
                Call(c, "OnEnable");
            }
            else if (!en && c.onEnabled)
            {
                c.onEnabled = false;
                Call(c, "OnDisable");
            }
            if (!on && c is MonoBehaviour mb) Coroutines.StopAll(mb);
        }

        internal static void EnabledChanged(Behaviour b) { if (b.go != null && !b.go.isAsset) Refresh(b); }

        internal static void DestroyNow(Object obj)
        {
            if (obj is GameObject go)
            {
                if (go.dying) return;
                MarkDying(go);
                if (!go.isAsset) Refresh(go);
                CallDestroy(go);
                go.tr.parentT?.children.Remove(go.tr);
                go.tr.parentT = null;
                Kill(go);
            }
            else if (obj is Transform) Debug.LogError("Can't destroy Transform component of '" + obj.name + "'.");
            else if (obj is Component c)
            {
                if (c.go != null && !c.go.isAsset)
                {
                    if (c.onEnabled) { c.onEnabled = false; Call(c, "OnDisable"); }
                    if (c.awoken) Call(c, "OnDestroy");
                }
                if (c is MonoBehaviour mb) Coroutines.StopAll(mb);
                c.go?.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }
        static void MarkDying(GameObject go) { go.dying = true; foreach (var t in go.tr.children) MarkDying(t.gameObject); }
        static void CallDestroy(GameObject go)
        {
            if (!go.isAsset) foreach (var c in go.components.ToArray()) if (c.awoken && !c.destroyed) { c.awoken = false; Call(c, "OnDestroy"); }
            foreach (var t in go.tr.children.ToArray()) CallDestroy(t.gameObject);
        }
        static void Kill(GameObject go)
        {
            foreach (var t in go.tr.children.ToArray()) Kill(t.gameObject);
            foreach (var c in go.components)
            {
                if (c is MonoBehaviour mb) Coroutines.StopAll(mb);
                c.destroyed = true;
            }
            go.destroyed = true;
            GameObject.Unregister(go);
        }

        internal static void MakeLive(GameObject go)
        {
            go.isAsset = false;
            GameObject.Register(go);
            foreach (var c in go.components) if (!(c is Transform)) live.Add(c);
            foreach (var t in go.tr.children) MakeLive(t.gameObject);
        }

        static bool Runs(Component c) { return !c.destroyed && c.go.Live && (!(c is Behaviour b) || b.enabled); }

        /// <summary>
        /// Only Start, Update and LateUpdate are driven here; FixedUpdate is never called, unlike
        /// in Unity.
        /// </summary>
        internal static void StartAndUpdate()
        {
            live.RemoveAll(c => c.destroyed);
            for (int pass = 0; pass < 100; pass++)
            {
                bool any = false;
                foreach (var c in live.ToArray())
                {
                    if (c.started || !Runs(c)) continue;
                    c.started = any = true;
                    var r = Call(c, "Start");
                    if (r is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
                }
                if (!any) break;
            }
            foreach (var c in live.ToArray()) if (c.started && Runs(c)) Call(c, "Update");
        }
        internal static void LateUpdate() { foreach (var c in live.ToArray()) if (c.started && Runs(c)) Call(c, "LateUpdate"); }
    }

    public static class Host // stand-in only: the frame loop a host or test drives
    {
        public static float FrameTime = 1f / 30f;
        static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        static readonly List<(Object obj, float at)> toDestroy = new List<(Object, float)>();

        public static void Post(Action action) { if (action != null) posted.Enqueue(action); }
        internal static void ScheduleDestroy(Object obj, float t) { toDestroy.Add((obj, Time.time + Math.Max(0f, t))); }

        static int mainThread;
        internal static bool OnMainThread { get { return mainThread == 0 || mainThread == Environment.CurrentManagedThreadId; } }

        public static void RunFrame()
        {
            mainThread = Environment.CurrentManagedThreadId;
            while (posted.TryDequeue(out var a))
            {
                try { a(); } catch (Exception e) { Debug.LogException(e); }
            }
            Time.Advance(FrameTime);
            Lifecycle.StartAndUpdate();
            Coroutines.Resume(false);
            Lifecycle.LateUpdate();
            Coroutines.Resume(true);
            foreach (var d in toDestroy.ToArray())
            {
                if (d.at > Time.time + 1e-5f) continue;
                toDestroy.Remove(d);
                if (Object.Alive(d.obj)) Lifecycle.DestroyNow(d.obj);
            }
        }
        public static void RunFrames(int n) { for (int i = 0; i < n; i++) RunFrame(); }

        public static void Reset()
        {
            foreach (var go in GameObject.SceneObjects())
                if (Object.Alive(go) && go.tr.parentT == null) Lifecycle.DestroyNow(go);
            foreach (var go in GameObject.SceneObjects()) Lifecycle.DestroyNow(go);
            Lifecycle.live.Clear();
            Coroutines.Clear();
            toDestroy.Clear();
            while (posted.TryDequeue(out _)) { }
            Time.Reset();
            FrameTime = 1f / 30f;
            Application.Reset();
            Screen.Reset();
            Input.Reset();
            AssetBundle.UnloadAll();
        }
    }

    static class Cloner
    {
        static readonly HashSet<Type> core = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform), typeof(RectTransform), typeof(GameObject) };
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static Object Clone(Object original, Transform parent)
        {
            if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (!(original is GameObject) && !(original is Component))
            {
                var copy = original.Copy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var srcGo = original is Component oc ? oc.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            var root = CopyTree(srcGo, map);
            root.name = srcGo.name + "(Clone)";
            foreach (var kv in map)
                if (kv.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)kv.Value, map);
            if (parent == null && !(root.tr is RectTransform))
            {
                root.tr.localPos = srcGo.tr.position;
                root.tr.localRot = srcGo.tr.rotation;
            }
            root.tr.SetParentRaw(parent);
            Lifecycle.MakeLive(root);
            Lifecycle.Refresh(root);
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, true) { tag = src.tag, layer = src.layer };
            go.SetActiveRaw(src.activeSelf);
            if (src.tr is RectTransform srt) { Lifecycle.UseRectTransform(go); ((RectTransform)go.tr).CopyRect(srt); }
            go.tr.localPos = src.tr.localPos; go.tr.localRot = src.tr.localRot; go.tr.localScl = src.tr.localScl;
            map[src] = go;
            map[src.tr] = go.tr;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.go = go;
                go.components.Add(nc);
                map[c] = nc;
                if (c is Behaviour b) ((Behaviour)nc).SetEnabledRaw(b.enabled);
            }
            foreach (var t in src.tr.children)
            {
                var child = CopyTree(t.gameObject, map);
                child.tr.parentT = go.tr;
                go.tr.children.Add(child.tr);
            }
            return go;
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            bool stub = false;
            for (var t = src.GetType(); t != null && !core.Contains(t) && t != typeof(object); t = t.BaseType)
            {
                stub = t.Assembly == typeof(Object).Assembly;
                foreach (var f in t.GetFields(Fields))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) continue;
                    if (!stub && !f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
                    if (TryCopy(f.GetValue(src), f.FieldType, stub, map, 0, out var v)) f.SetValue(dst, v);
                }
            }
        }

        static bool TryCopy(object v, Type declared, bool stub, Dictionary<Object, Object> map, int depth, out object result)
        {
            result = v;
            if (v == null) return true;
            if (v is Object o) { if (map.TryGetValue(o, out var m)) result = m; return true; }
            var t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string) return true;
            if (v is Delegate || depth > 8) return false;
            if (t.IsValueType) return stub || t.IsSerializable || t.Namespace == "UnityEngine";
            if (v is Array a)
            {
                var et = t.GetElementType();
                var na = Array.CreateInstance(et, a.Length);
                for (int i = 0; i < a.Length; i++) if (TryCopy(a.GetValue(i), et, stub, map, depth + 1, out var e)) na.SetValue(e, i);
                result = na;
                return true;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var et = t.GetGenericArguments()[0];
                var nl = (IList)Activator.CreateInstance(t);
                foreach (var x in (IList)v) nl.Add(TryCopy(x, et, stub, map, depth + 1, out var e) ? e : null);
                result = nl;
                return true;
            }
            // UnityEvent fields are skipped, so a clone keeps whatever its constructor set up,
            // whereas Unity copies a serialized UnityEvent's persistent listeners on Instantiate.
            if (t.Namespace == "UnityEngine.Events" || (t.Namespace ?? "").StartsWith("System")) return false;
            if (t.Assembly == typeof(Object).Assembly) return stub || t.IsSerializable;
            if (!t.IsSerializable) return false;
            var copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
            for (var k = t; k != null && k != typeof(object); k = k.BaseType)
                foreach (var f in k.GetFields(Fields))
                    if (!f.IsNotSerialized && TryCopy(f.GetValue(v), f.FieldType, stub, map, depth + 1, out var e)) f.SetValue(copy, e);
            result = copy;
            return true;
        }
    }
}

// Stand-in for Unity's animation playback (UnityEngine.Animation, AnimationState, AnimationClip, Animator): times advance over frames, no pose is applied. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }

    public class TrackedReference { }

    public class AnimationClip : Object
    {
        public float length { get; set; } // set: stand-in only (Unity derives it from the curves)
        public WrapMode wrapMode;
    }

    public class AnimationState : TrackedReference
    {
        internal Animation owner;
        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
        public bool enabled;
        public float weight, speed = 1f, time;
        public int layer;
        public WrapMode wrapMode;
        public float length => clip != null ? clip.length : 0f;
        public float normalizedTime { get => length > 0 ? time / length : 0; set => time = value * length; }

        internal void Advance(float dt)
        {
            time += dt * speed;
            WrapMode m = wrapMode != WrapMode.Default ? wrapMode : owner != null ? owner.wrapMode : WrapMode.Default;
            if (m == WrapMode.Loop || m == WrapMode.PingPong) return;
            if (m == WrapMode.ClampForever) { time = Mathf.Clamp(time, 0, length); return; }
            if (speed >= 0 ? time >= length : time <= 0) { enabled = false; time = 0; }
        }
    }

    public class Animation : Behaviour, IEnumerable
    {
        // clips by name are the copied data; the play states are rebuilt for a copy
        List<string> clipNames = new List<string>();
        List<AnimationClip> clips = new List<AnimationClip>();
        [NonSerialized] List<AnimationState> st;
        public AnimationClip clip;
        public bool playAutomatically = true;
        public WrapMode wrapMode;

        List<AnimationState> states
        {
            get
            {
                if (st == null)
                {
                    st = new List<AnimationState>();
                    for (int i = 0; i < clips.Count; i++) st.Add(new AnimationState { owner = this, clip = clips[i], name = clipNames[i], wrapMode = clips[i].wrapMode });
                }
                return st;
            }
        }
        public AnimationState this[string name] => states.Find(s => s.name == name);
        public IEnumerator GetEnumerator() => states.ToArray().GetEnumerator();
        public int GetClipCount() => clips.Count;
        public AnimationClip GetClip(string name) => this[name]?.clip;
        public void AddClip(AnimationClip c, string newName)
        {
            if (c == null) return;
            RemoveClip(newName);
            clipNames.Add(newName); clips.Add(c);
            states.Add(new AnimationState { owner = this, clip = c, name = newName, wrapMode = c.wrapMode });
        }
        public void RemoveClip(string name) { Remove(i => clipNames[i] == name); }
        public void RemoveClip(AnimationClip c) { Remove(i => clips[i] == c); }
        void Remove(Predicate<int> match)
        {
            var s = states;
            for (int i = clips.Count - 1; i >= 0; i--)
                if (match(i)) { clips.RemoveAt(i); clipNames.RemoveAt(i); s.RemoveAt(i); }
        }

        public bool isPlaying => states.Exists(s => s.enabled);
        public bool IsPlaying(string name) { var s = this[name]; return s != null && s.enabled; }
        public bool Play() => Play(PlayMode.StopSameLayer);
        public bool Play(PlayMode mode)
        {
            if (clip == null) return false;
            var s = states.Find(x => x.clip == clip);
            if (s == null) { AddClip(clip, clip.name); s = this[clip.name]; }
            return Play(s.name, mode);
        }
        public bool Play(string name) => Play(name, PlayMode.StopSameLayer);
        // the state keeps its time and speed (callers set them before playing)
        public bool Play(string name, PlayMode mode)
        {
            var s = this[name];
            if (s == null) return false;
            foreach (var o in states)
                if (o != s && o.enabled && (mode == PlayMode.StopAll || o.layer == s.layer)) { o.enabled = false; o.time = 0; }
            s.enabled = true; s.weight = 1f;
            return true;
        }
        public void CrossFade(string name) { Play(name); }
        public void CrossFade(string name, float fadeLength) { Play(name); }
        public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name, mode); }
        public void Stop() { foreach (var s in states) { s.enabled = false; s.time = 0; } }
        public void Stop(string name) { var s = this[name]; if (s != null) { s.enabled = false; s.time = 0; } }
        public void Rewind() { foreach (var s in states) s.time = 0; }
        public void Rewind(string name) { var s = this[name]; if (s != null) s.time = 0; }
        public void Sample() { }

        void Start() { if (playAutomatically && clip != null) Play(); }
        void Update()
        {
            float dt = Time.deltaTime;
            foreach (var s in states.ToArray()) if (s.enabled) s.Advance(dt);
        }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0]; // set: stand-in only
    }

    public struct AnimatorStateInfo
    {
        internal string stateName;
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }
        public float speed { get; internal set; }
        public bool loop { get; internal set; }
        public int fullPathHash => Animator.StringToHash("Base Layer." + stateName);
        public int shortNameHash => Animator.StringToHash(stateName);
        public bool IsName(string name) => name == stateName || name == "Base Layer." + stateName || Animator.StringToHash(name) == fullPathHash;
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; internal set; }
        public float weight { get; internal set; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
        readonly Dictionary<int, string> names = new Dictionary<int, string>();
        string state;
        float stateTime;
        public RuntimeAnimatorController runtimeAnimatorController;
        public float speed = 1f;

        public static int StringToHash(string name)
        {
            uint h = 2166136261;
            foreach (char c in name ?? "") h = (h ^ c) * 16777619;
            return (int)h;
        }
        AnimationClip Clip => state == null || runtimeAnimatorController == null ? null : Array.Find(runtimeAnimatorController.animationClips, c => c != null && c.name == state);

        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName; names[StringToHash(stateName)] = stateName;
            float len = Clip != null ? Clip.length : 1f;
            stateTime = (float.IsNegativeInfinity(normalizedTime) ? 0 : normalizedTime) * len;
        }
        public void Play(int stateNameHash) { Play(stateNameHash, -1, 0f); }
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            if (names.TryGetValue(stateNameHash, out var n)) { Play(n, layer, normalizedTime); return; }
            if (runtimeAnimatorController != null)
                foreach (var c in runtimeAnimatorController.animationClips)
                    if (c != null && StringToHash(c.name) == stateNameHash) { Play(c.name, layer, normalizedTime); return; }
        }

        T Get<T>(int id) => parameters.TryGetValue(id, out var v) && v is T t ? t : default;
        public void SetTrigger(string name) { parameters[StringToHash(name)] = true; }
        public void SetTrigger(int id) { parameters[id] = true; }
        public void ResetTrigger(string name) { parameters[StringToHash(name)] = false; }
        public void ResetTrigger(int id) { parameters[id] = false; }
        public void SetBool(string name, bool v) { parameters[StringToHash(name)] = v; }
        public void SetBool(int id, bool v) { parameters[id] = v; }
        public bool GetBool(string name) => Get<bool>(StringToHash(name));
        public bool GetBool(int id) => Get<bool>(id);
        public void SetInteger(string name, int v) { parameters[StringToHash(name)] = v; }
        public void SetInteger(int id, int v) { parameters[id] = v; }
        public int GetInteger(string name) => Get<int>(StringToHash(name));
        public int GetInteger(int id) => Get<int>(id);
        public void SetFloat(string name, float v) { parameters[StringToHash(name)] = v; }
        public void SetFloat(int id, float v) { parameters[id] = v; }
        public float GetFloat(string name) => Get<float>(StringToHash(name));
        public float GetFloat(int id) => Get<float>(id);

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            var c = Clip;
            float len = c != null ? c.length : 1f;
            return new AnimatorStateInfo { stateName = state ?? "", length = len, speed = 1f, loop = c != null && c.wrapMode == WrapMode.Loop, normalizedTime = len > 0 ? stateTime / len : 0 };
        }
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            var c = Clip;
            return c == null ? new AnimatorClipInfo[0] : new[] { new AnimatorClipInfo { clip = c, weight = 1f } };
        }
        public void Update(float deltaTime) { if (state != null) stateTime += deltaTime * speed; }
        void Update() { Update(Time.deltaTime); }
    }
}

// Stand-in for Unity's animation playback (UnityEngine.Animation, AnimationState, AnimationClip, Animator): times advance over frames, no pose is applied. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { }
    public enum AnimationBlendMode { }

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
        public float speed = 1f, time;
        public int layer;
        public WrapMode wrapMode;
        public float length => clip != null ? clip.length : 0f;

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
        public AnimationClip GetClip(string name) => this[name]?.clip;
        public void AddClip(AnimationClip c, string newName)
        {
            if (c == null) return;
            RemoveClip(newName);
            clipNames.Add(newName); clips.Add(c);
            states.Add(new AnimationState { owner = this, clip = c, name = newName, wrapMode = c.wrapMode });
        }
        public void RemoveClip(string name) { Remove(i => clipNames[i] == name); }
        void Remove(Predicate<int> match)
        {
            var s = states;
            for (int i = clips.Count - 1; i >= 0; i--)
                if (match(i)) { clips.RemoveAt(i); clipNames.RemoveAt(i); s.RemoveAt(i); }
        }

        public bool isPlaying => states.Exists(s => s.enabled);
        public bool Play(string name) => Play(name, PlayMode.StopSameLayer);
        // the state keeps its time and speed (callers set them before playing)
        public bool Play(string name, PlayMode mode)
        {
            var s = this[name];
            if (s == null) return false;
            foreach (var o in states)
                if (o != s && o.enabled && (mode == PlayMode.StopAll || o.layer == s.layer)) { o.enabled = false; o.time = 0; }
            s.enabled = true;
            return true;
        }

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
        public int fullPathHash => Animator.StringToHash("Base Layer." + stateName);
        public bool IsName(string name) => name == stateName || name == "Base Layer." + stateName || Animator.StringToHash(name) == fullPathHash;
    }

    public struct AnimatorClipInfo { }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;

        public static int StringToHash(string name)
        {
            uint h = 2166136261;
            foreach (char c in name ?? "") h = (h ^ c) * 16777619;
            return (int)h;
        }

        /// <summary>
        /// Gives a state named "" whatever layerIndex is asked for, so IsName only matches "" or
        /// "Base Layer." and fullPathHash is always the hash of "Base Layer.". Unity instead
        /// reports the state that layer's state machine is in.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { stateName = "" };
    }
}

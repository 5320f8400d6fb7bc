// Stand-in for Unity's curves (UnityEngine.AnimationCurve, Keyframe, Gradient, WrapMode). Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = 0; outTangent = 0; }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    public class AnimationCurve
    {
        readonly List<Keyframe> _keys = new List<Keyframe>();
        public WrapMode preWrapMode = WrapMode.ClampForever, postWrapMode = WrapMode.ClampForever;
        public AnimationCurve() { }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public Keyframe[] keys { get => _keys.ToArray(); set { _keys.Clear(); if (value != null) _keys.AddRange(value); _keys.Sort((a, b) => a.time.CompareTo(b.time)); } }
        public int length => _keys.Count;
        public Keyframe this[int i] => _keys[i];
        public int AddKey(float time, float value) => AddKey(new Keyframe(time, value));
        public int AddKey(Keyframe k)
        {
            int i = 0;
            while (i < _keys.Count && _keys[i].time < k.time) i++;
            if (i < _keys.Count && _keys[i].time == k.time) return -1;
            _keys.Insert(i, k);
            return i;
        }
        public static AnimationCurve Constant(float t0, float t1, float v) => new AnimationCurve(new Keyframe(t0, v), new Keyframe(t1, v));
        public static AnimationCurve Linear(float t0, float v0, float t1, float v1)
        {
            float s = t1 == t0 ? 0 : (v1 - v0) / (t1 - t0);
            return new AnimationCurve(new Keyframe(t0, v0, 0, s), new Keyframe(t1, v1, s, 0));
        }
        public static AnimationCurve EaseInOut(float t0, float v0, float t1, float v1) => new AnimationCurve(new Keyframe(t0, v0), new Keyframe(t1, v1));

        public float Evaluate(float t)
        {
            int n = _keys.Count;
            if (n == 0) return 0;
            if (n == 1) return _keys[0].value;
            float start = _keys[0].time, end = _keys[n - 1].time, len = end - start;
            if (t < start) t = WrapTime(t, preWrapMode, start, len);
            else if (t > end) t = WrapTime(t, postWrapMode, start, len);
            if (t <= start) return _keys[0].value;
            if (t >= end) return _keys[n - 1].value;
            int i = 1;
            while (_keys[i].time < t) i++;
            Keyframe a = _keys[i - 1], b = _keys[i];
            float dt = b.time - a.time;
            if (dt <= 0) return b.value;
            // a non-finite tangent makes a step
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent)) return a.value;
            float s = (t - a.time) / dt, s2 = s * s, s3 = s2 * s;
            float h00 = 2 * s3 - 3 * s2 + 1, h10 = s3 - 2 * s2 + s, h01 = -2 * s3 + 3 * s2, h11 = s3 - s2;
            return h00 * a.value + h10 * dt * a.outTangent + h01 * b.value + h11 * dt * b.inTangent;
        }
        static float WrapTime(float t, WrapMode m, float start, float len)
        {
            if (len <= 0) return start;
            if (m == WrapMode.Loop) return start + Mathf.Repeat(t - start, len);
            if (m == WrapMode.PingPong) return start + Mathf.PingPong(t - start, len);
            return t;
        }
    }

    public enum GradientMode { Blend = 0, Fixed = 1 }

    public struct GradientColorKey
    {
        public Color color; public float time;
        public GradientColorKey(Color col, float time) { color = col; this.time = time; }
    }

    public struct GradientAlphaKey
    {
        public float alpha, time;
        public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; }
    }

    public class Gradient
    {
        GradientColorKey[] _colors = { new GradientColorKey(Color.white, 0), new GradientColorKey(Color.white, 1) };
        GradientAlphaKey[] _alphas = { new GradientAlphaKey(1, 0), new GradientAlphaKey(1, 1) };
        public GradientMode mode = GradientMode.Blend;
        public GradientColorKey[] colorKeys { get => (GradientColorKey[])_colors.Clone(); set { _colors = (GradientColorKey[])value.Clone(); Array.Sort(_colors, (a, b) => a.time.CompareTo(b.time)); } }
        public GradientAlphaKey[] alphaKeys { get => (GradientAlphaKey[])_alphas.Clone(); set { _alphas = (GradientAlphaKey[])value.Clone(); Array.Sort(_alphas, (a, b) => a.time.CompareTo(b.time)); } }
        public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys) { this.colorKeys = colorKeys; this.alphaKeys = alphaKeys; }

        public Color Evaluate(float time)
        {
            Color c = Color.white; float a = 1;
            int n = _colors.Length;
            if (n > 0)
            {
                int i = 0;
                while (i < n && _colors[i].time < time) i++;
                if (i == 0) c = _colors[0].color;
                else if (i == n) c = _colors[n - 1].color;
                else if (mode == GradientMode.Fixed) c = _colors[i].color;
                else { var p = _colors[i - 1]; var q = _colors[i]; c = Color.LerpUnclamped(p.color, q.color, q.time > p.time ? (time - p.time) / (q.time - p.time) : 1); }
            }
            n = _alphas.Length;
            if (n > 0)
            {
                int i = 0;
                while (i < n && _alphas[i].time < time) i++;
                if (i == 0) a = _alphas[0].alpha;
                else if (i == n) a = _alphas[n - 1].alpha;
                else if (mode == GradientMode.Fixed) a = _alphas[i].alpha;
                else { var p = _alphas[i - 1]; var q = _alphas[i]; a = Mathf.LerpUnclamped(p.alpha, q.alpha, q.time > p.time ? (time - p.time) / (q.time - p.time) : 1); }
            }
            c.a = a;
            return c;
        }
    }
}

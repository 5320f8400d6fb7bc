// Stand-in for Unity's curves (UnityEngine.AnimationCurve, Keyframe, Gradient, WrapMode). Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unity's WrapMode also has Once and Clamp, both 1, which this enum lacks, so such a value
    /// cannot be set here.
    /// </summary>
    public enum WrapMode { Default = 0, Loop = 2, PingPong = 4, ClampForever = 8 }

    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
    }

    public class AnimationCurve
    {
        /// <summary>
        /// No member adds to _keys, so it stays empty and Evaluate returns 0. Unity's
        /// AnimationCurve takes keys through its constructor, keys and AddKey.
        /// </summary>
        readonly List<Keyframe> _keys = new List<Keyframe>();
        public WrapMode preWrapMode = WrapMode.ClampForever, postWrapMode = WrapMode.ClampForever;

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
        /// <summary>
        /// No member replaces _alphas, so every evaluated alpha is 1. Unity's Gradient exposes
        /// alphaKeys and SetKeys.
        /// </summary>
        GradientAlphaKey[] _alphas = { new GradientAlphaKey(1, 0), new GradientAlphaKey(1, 1) };
        public GradientMode mode = GradientMode.Blend;
        public GradientColorKey[] colorKeys { get => (GradientColorKey[])_colors.Clone(); set { _colors = (GradientColorKey[])value.Clone(); Array.Sort(_colors, (a, b) => a.time.CompareTo(b.time)); } }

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

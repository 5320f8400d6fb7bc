// Stand-in for Unity's particle system (UnityEngine.ParticleSystem): play state and settings kept, no particles simulated. Not Unity's code.
using System;

namespace UnityEngine
{
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

    public class ParticleSystem : Component
    {
        public struct MinMaxCurve
        {
            public float constant, constantMin, constantMax, curveMultiplier;
            public MinMaxCurve(float constant) { this.constant = constantMin = constantMax = constant; curveMultiplier = 1f; }
            public MinMaxCurve(float min, float max) { constant = constantMax = max; constantMin = min; curveMultiplier = 1f; }
            public float Evaluate(float time) => constant;
            public static implicit operator MinMaxCurve(float v) => new MinMaxCurve(v);
        }

        // modules are views on the system's own settings, as in Unity
        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem p) { ps = p; }
            public float duration { get => ps.dur; set => ps.dur = value; }
            public bool loop { get => ps.looping; set => ps.looping = value; }
            public bool playOnAwake { get => ps.playOnAwake; set => ps.playOnAwake = value; }
            public MinMaxCurve startDelay { get => ps.delay; set => ps.delay = value.constant; }
            public MinMaxCurve startLifetime { get => ps.lifetime; set => ps.lifetime = value.constant; }
            public MinMaxCurve startSize { get => ps.size; set => ps.size = value.constant; }
            public float simulationSpeed { get => ps.simSpeed; set => ps.simSpeed = value; }
        }

        public struct EmissionModule
        {
            readonly ParticleSystem ps;
            internal EmissionModule(ParticleSystem p) { ps = p; }
            public bool enabled { get => ps.emit; set => ps.emit = value; }
            public MinMaxCurve rateOverTime { get => ps.rate; set => ps.rate = value.constant; }
        }

        public struct TextureSheetAnimationModule
        {
            readonly ParticleSystem ps;
            internal TextureSheetAnimationModule(ParticleSystem p) { ps = p; }
            public bool enabled { get => ps.sheetOn; set => ps.sheetOn = value; }
            public MinMaxCurve startFrame { get => ps.startFrame; set => ps.startFrame = value.constant; }
        }

        float dur = 5f, delay, lifetime = 5f, size = 1f, simSpeed = 1f, rate = 10f, startFrame;
        bool looping = true, emit = true, sheetOn;
                bool playing, paused;
        public bool playOnAwake = true;
        public float time;

        public MainModule main => new MainModule(this);
        public EmissionModule emission => new EmissionModule(this);
        public TextureSheetAnimationModule textureSheetAnimation => new TextureSheetAnimationModule(this);
        public float duration => dur;
        public bool loop { get => looping; set => looping = value; }
        public bool enableEmission { get => emit; set => emit = value; }
        public float emissionRate { get => rate; set => rate = value; }
        public float startDelay { get => delay; set => delay = value; }
        public float startLifetime { get => lifetime; set => lifetime = value; }
        public float startSize { get => size; set => size = value; }
        public bool isPlaying => playing && !paused;
        public bool isPaused => paused;
        public bool isStopped => !playing && !paused;

        ParticleSystem[] Tree(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
        public void Play() { Play(true); }
        public void Play(bool withChildren) { foreach (var p in Tree(withChildren)) { if (!p.playing) p.time = 0; p.playing = true; p.paused = false; } }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { Stop(withChildren, ParticleSystemStopBehavior.StopEmitting); }
        public void Stop(bool withChildren, ParticleSystemStopBehavior behavior) { foreach (var p in Tree(withChildren)) { p.playing = p.paused = false; p.time = 0; } }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { foreach (var p in Tree(withChildren)) if (p.playing) p.paused = true; }
        public void Clear() { }
        public void Simulate(float t) { Simulate(t, true, true); }
        public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }
        public void Simulate(float t, bool withChildren, bool restart)
        {
            foreach (var p in Tree(withChildren)) { if (restart) p.time = 0; p.playing = false; p.paused = true; p.Advance(t); }
        }

        void Awake() { if (playOnAwake) playing = true; }
        void Update() { if (playing && !paused) Advance(Time.deltaTime * simSpeed); }
        // a system that does not loop stops once its last particle would have died
        void Advance(float dt)
        {
            time += dt;
            if (!looping && time >= delay + dur + lifetime) { playing = false; time = 0; }
            else if (looping && dur > 0 && time > delay + dur) time = delay + (time - delay) % dur;
        }
    }
}

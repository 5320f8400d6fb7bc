// Stand-in for Unity's particle system (UnityEngine.ParticleSystem): play state and settings kept, no particles simulated. Not Unity's code.

namespace UnityEngine
{
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

    public class ParticleSystem : Component
    {
        public struct MinMaxCurve
        {
            public float constant;
            public MinMaxCurve(float constant) { this.constant = constant; }
            public static implicit operator MinMaxCurve(float v) => new MinMaxCurve(v);
        }

        // modules are views on the system's own settings, as in Unity
        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem p) { ps = p; }
            public float duration { get => ps.dur; set => ps.dur = value; }
        }

        public struct TextureSheetAnimationModule
        {
            readonly ParticleSystem ps;
            internal TextureSheetAnimationModule(ParticleSystem p) { ps = p; }
            public MinMaxCurve startFrame { get => ps.startFrame; set => ps.startFrame = value.constant; }
        }

        float dur = 5f, delay, lifetime = 5f, size = 1f, simSpeed = 1f, rate = 10f, startFrame;
        bool looping = true, emit = true;
                bool playing, paused;
        public bool playOnAwake = true;
        public float time;

        public MainModule main => new MainModule(this);
        public TextureSheetAnimationModule textureSheetAnimation => new TextureSheetAnimationModule(this);
        public float duration => dur;
        public bool loop { get => looping; set => looping = value; }
        public bool enableEmission { get => emit; set => emit = value; }
        public float emissionRate { get => rate; set => rate = value; }
        public float startDelay { get => delay; set => delay = value; }
        public float startLifetime { get => lifetime; set => lifetime = value; }
        public float startSize { get => size; set => size = value; }

        ParticleSystem[] Tree(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { Stop(withChildren, ParticleSystemStopBehavior.StopEmitting); }
        public void Stop(bool withChildren, ParticleSystemStopBehavior behavior) { foreach (var p in Tree(withChildren)) { p.playing = p.paused = false; p.time = 0; } }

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

// Stand-in for Unity's particle system (UnityEngine.ParticleSystem): settings kept, nothing played or simulated. Not Unity's code.

namespace UnityEngine
{
    public enum ParticleSystemStopBehavior { StopEmitting = 1 }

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

        float dur = 5f, delay, lifetime = 5f, size = 1f, rate = 10f, startFrame;
        bool looping = true, emit = true;

        public MainModule main => new MainModule(this);
        public TextureSheetAnimationModule textureSheetAnimation => new TextureSheetAnimationModule(this);
        public float duration => dur;
        public bool loop { get => looping; set => looping = value; }
        public bool enableEmission { get => emit; set => emit = value; }
        public float emissionRate { get => rate; set => rate = value; }
        public float startDelay { get => delay; set => delay = value; }
        public float startLifetime { get => lifetime; set => lifetime = value; }
        public float startSize { get => size; set => size = value; }

        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { Stop(withChildren, ParticleSystemStopBehavior.StopEmitting); }
        /// <summary>
        /// Stop does nothing here, whatever its arguments, unlike Unity, which stops emitting and,
        /// with the default StopEmitting behavior, lets live particles run out.
        /// </summary>
        public void Stop(bool withChildren, ParticleSystemStopBehavior behavior) { }
    }
}

// Stand-in for Unity's audio (UnityEngine.AudioSource, AudioClip): play state kept and timed over frames, no sound. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
        public int samples { get; private set; }
        public int frequency { get; private set; }
        public float length => frequency > 0 ? (float)samples / frequency : 0f;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) => Create(name, lengthSamples, channels, frequency, stream, null, null);
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream, PCMReaderCallback pcmreadercallback, PCMSetPositionCallback pcmsetpositioncallback)
        {
            if (lengthSamples <= 0 || channels <= 0 || frequency <= 0) throw new ArgumentException("Length of created clip, channels and frequency must be larger than 0.");
            var c = new AudioClip { name = name, samples = lengthSamples, frequency = frequency };
            // a clip that does not stream is filled once at creation
            if (!stream && pcmreadercallback != null) { pcmsetpositioncallback?.Invoke(0); pcmreadercallback(new float[lengthSamples * channels]); }
            return c;
        }
    }

    public class AudioSource : Behaviour
    {
        readonly List<float> shots = new List<float>(); // time left of each one-shot
        bool playing, paused;
        float delayLeft;
        public AudioClip clip;
        public float pitch = 1f, time;
        public bool loop, playOnAwake = true;

        public bool isPlaying => (playing && !paused) || shots.Count > 0;
        public void Play() { PlayDelayed(0f); }
        public void PlayDelayed(float delay) { if (clip == null) return; playing = true; paused = false; time = 0; delayLeft = delay; }
        public void PlayOneShot(AudioClip c, float volumeScale) { if (c != null && c.length > 0) shots.Add(c.length); }

        void Awake() { if (playOnAwake && clip != null) Play(); }
        void Update()
        {
            float dt = Time.deltaTime * Math.Abs(pitch);
            for (int i = shots.Count - 1; i >= 0; i--) if ((shots[i] -= dt) <= 0) shots.RemoveAt(i);
            if (!playing || paused) return;
            if (delayLeft > 0) { delayLeft -= Time.deltaTime; return; }
            time += dt;
            float len = clip != null ? clip.length : 0f;
            if (time >= len) { if (loop && len > 0) time %= len; else { playing = false; time = 0; } }
        }
    }
}

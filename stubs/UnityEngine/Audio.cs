// Stand-in for Unity's audio (UnityEngine.AudioSource, AudioClip): one-shots kept and timed over frames, no sound. Not Unity's code.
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

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            if (lengthSamples <= 0 || channels <= 0 || frequency <= 0) throw new ArgumentException("Length of created clip, channels and frequency must be larger than 0.");
            return new AudioClip { name = name, samples = lengthSamples, frequency = frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        readonly List<float> shots = new List<float>(); // time left of each one-shot

        public bool isPlaying => shots.Count > 0;
        /// <summary>
        /// volumeScale is ignored, since nothing is heard; each call only adds a timer of the
        /// clip's length, where Unity scales the shot's volume by it.
        /// </summary>
        public void PlayOneShot(AudioClip c, float volumeScale) { if (c != null && c.length > 0) shots.Add(c.length); }

        void Update()
        {
            float dt = Time.deltaTime;
            for (int i = shots.Count - 1; i >= 0; i--) if ((shots[i] -= dt) <= 0) shots.RemoveAt(i);
        }
    }
}

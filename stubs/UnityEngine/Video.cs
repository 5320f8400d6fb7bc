// Stand-in for Unity's video playback (UnityEngine.Video): play state and time kept over frames, nothing decoded. Not Unity's code.

namespace UnityEngine.Video
{
    public enum VideoSource { VideoClip = 0, Url = 1 }

    public sealed class VideoClip : Object
    {
        // set: stand-in only (Unity reads them from the file)
        public double length { get; set; }
        public double frameRate { get; set; } = 30;
    }

    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);
        public delegate void TimeEventHandler(VideoPlayer source, double seconds);
        public delegate void FrameReadyEventHandler(VideoPlayer source, long frameIdx);
        public event EventHandler prepareCompleted, loopPointReached;
        public new event EventHandler started;
        public event ErrorEventHandler errorReceived;
        public event FrameReadyEventHandler frameReady;

        VideoClip vclip;
        string vurl;
        bool playing, paused, prepared, startedOnce;
        public VideoSource source;
        public bool playOnAwake = true, isLooping, sendFrameReadyEvents;
        public float playbackSpeed = 1f;
        public double time;

        public VideoClip clip { get => vclip; set { vclip = value; source = VideoSource.VideoClip; Rewind(); } }
        void Rewind() { playing = paused = prepared = false; time = 0; }
        // a url gives no length here: it plays until stopped
        public double length => source == VideoSource.VideoClip && vclip != null ? vclip.length : 0;
        public float frameRate => source == VideoSource.VideoClip && vclip != null ? (float)vclip.frameRate : 0;
        public long frame { get => (long)(time * (frameRate > 0 ? frameRate : 30)); set => time = value / (double)(frameRate > 0 ? frameRate : 30); }
        bool HasSource => source == VideoSource.VideoClip ? vclip != null : !string.IsNullOrEmpty(vurl);

        public void Prepare()
        {
            if (prepared) return;
            if (!HasSource) { errorReceived?.Invoke(this, "No video clip or url to play."); return; }
            prepared = true;
            prepareCompleted?.Invoke(this);
        }
        public void Play()
        {
            Prepare();
            if (!prepared) return;
            bool fresh = !playing;
            playing = true; paused = false;
            if (fresh || !startedOnce) { startedOnce = true; started?.Invoke(this); }
        }

        void Awake() { if (playOnAwake && HasSource) Play(); }
        void Update()
        {
            if (!playing || paused) return;
            long before = frame;
            time += Time.deltaTime * playbackSpeed;
            if (sendFrameReadyEvents && frame != before) frameReady?.Invoke(this, frame);
            double len = length;
            if (len > 0 && time >= len)
            {
                loopPointReached?.Invoke(this);
                if (isLooping) time %= len; else { playing = false; startedOnce = false; time = 0; }
            }
        }
    }
}

// Stand-in for Unity's video playback (UnityEngine.Video): a player holds the clip it is given, nothing is played or decoded. Not Unity's code.

namespace UnityEngine.Video
{
    public sealed class VideoClip : Object { }

    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);
        public delegate void TimeEventHandler(VideoPlayer source, double seconds);
        public delegate void FrameReadyEventHandler(VideoPlayer source, long frameIdx);

        public VideoClip clip { get; set; }
    }
}

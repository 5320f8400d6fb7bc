// Stand-in for the Spine runtime (Spine, Spine.Unity). Not Spine's code.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class TrackEntry
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public event TrackEntryDelegate Complete;

        internal bool loop;
        internal float duration, time, nextComplete;
        internal bool done;

        internal void RaiseComplete() { if (Complete != null) Complete(this); }
    }

    public class AnimationState
    {
        readonly Func<string, float> durationOf;
        readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();

        internal AnimationState(Func<string, float> durationOf) { this.durationOf = durationOf; }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            float d = durationOf(animationName);
            var e = new TrackEntry { loop = loop, duration = d, nextComplete = d };
            tracks[trackIndex] = e;
            return e;
        }

        // Advances every track; Complete is raised each time an entry's time passes the end of one play-through.
        internal void Update(float delta)
        {
            foreach (var pair in new List<KeyValuePair<int, TrackEntry>>(tracks))
            {
                TrackEntry e = pair.Value;
                e.time += delta;
                while (!e.done && e.time >= e.nextComplete && tracks.TryGetValue(pair.Key, out var cur) && cur == e)
                {
                    if (e.loop && e.duration > 0f) e.nextComplete += e.duration; else e.done = true;
                    e.RaiseComplete();
                }
            }
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonGraphic : MonoBehaviour
    {
        // stand-in only: animation lengths in seconds by name; an animation not listed lasts 1 s.
        public Dictionary<string, float> animationDurations = new Dictionary<string, float>();

        [NonSerialized] Spine.AnimationState state; // a copy starts with its own state

        public Spine.AnimationState AnimationState
        {
            get
            {
                if (state == null) state = new Spine.AnimationState(n => n != null && animationDurations.TryGetValue(n, out float d) ? d : 1f);
                return state;
            }
        }

        void Update() { if (state != null) state.Update(Time.deltaTime); }
    }
}

// Stand-in for spine-runtimes' Spine.AnimationState. Nothing is posed or drawn; the tracks only
// keep time. Update (called by SkeletonAnimation each frame with the game's delta time) advances
// them, and a non-looping animation raises Complete once when it reaches its end.
using System.Collections.Generic;

namespace Spine
{
    public delegate void TrackEntryDelegate(TrackEntry trackEntry);

    public class AnimationState
    {
        readonly List<TrackEntry> tracks = new List<TrackEntry>();

        public float TimeScale { get; set; } = 1f;

        public event TrackEntryDelegate Complete;

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            return SetAnimation(trackIndex, new Animation(animationName, Animation.PlaceholderDuration), loop);
        }

        public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
        {
            while (tracks.Count <= trackIndex) tracks.Add(null);
            TrackEntry entry = new TrackEntry { TrackIndex = trackIndex, Animation = animation, Loop = loop };
            tracks[trackIndex] = entry;
            return entry;
        }

        public void ClearTrack(int trackIndex)
        {
            if (trackIndex < tracks.Count) tracks[trackIndex] = null;
        }

        public void Update(float delta)
        {
            delta *= TimeScale;
            for (int i = 0; i < tracks.Count; i++)
            {
                TrackEntry entry = tracks[i];
                if (entry == null) continue;
                entry.TrackTime += delta * entry.TimeScale;
                if (!entry.Loop && !entry.completed && entry.IsComplete)
                {
                    entry.completed = true;
                    // A handler may set a new animation on this track; that one starts from here.
                    if (Complete != null) Complete(entry);
                }
            }
        }
    }
}

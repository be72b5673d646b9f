// Stand-in for spine-runtimes' Spine.TrackEntry: one animation playing on a track.
namespace Spine
{
    public class TrackEntry
    {
        internal bool completed;

        public int TrackIndex { get; internal set; }
        public Animation Animation { get; internal set; }
        public bool Loop { get; set; }
        public float TimeScale { get; set; } = 1f;
        public float TrackTime { get; set; }

        public bool IsComplete { get { return TrackTime >= Animation.Duration; } }

        public override string ToString() { return Animation == null ? "<none>" : Animation.Name; }
    }
}

// Stand-in for spine-runtimes' Spine.Animation. There is no skeleton data here, so every animation
// is a placeholder of the name asked for and a short fixed length.
namespace Spine
{
    public class Animation
    {
        /// <summary>The length given to every animation (seconds of animation time).</summary>
        public const float PlaceholderDuration = 0.3f;

        readonly string name;

        public Animation(string name, float duration)
        {
            this.name = name;
            Duration = duration;
        }

        public string Name { get { return name; } }

        public float Duration { get; set; }

        public override string ToString() { return name; }
    }
}

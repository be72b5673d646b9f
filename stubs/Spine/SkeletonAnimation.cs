// Stand-in for spine-unity's Spine.Unity.SkeletonAnimation: each frame its Update advances the
// AnimationState by the game's delta time, so Complete is raised for animations that end.
// Initialize keeps the same AnimationState (with its handlers) and clears its track 0.
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonAnimation : SkeletonRenderer
    {
        public Spine.AnimationState state = new Spine.AnimationState();

        public float timeScale = 1f;

        public override void Initialize(bool overwrite)
        {
            base.Initialize(overwrite);
            if (overwrite) state.ClearTrack(0);
        }

        void Update()
        {
            state.Update(Time.deltaTime * timeScale);
        }
    }
}

// Stand-in for spine-unity's Spine.Unity.SkeletonRenderer: holds its data asset and a skeleton
// (always there: any slot is found). Nothing is drawn.
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonRenderer : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;

        Skeleton mSkeleton = new Skeleton();

        public Skeleton skeleton { get { return mSkeleton; } }

        /// <summary>Rebuilds the skeleton from the data asset (a fresh one, if overwrite).</summary>
        public virtual void Initialize(bool overwrite)
        {
            if (overwrite) mSkeleton = new Skeleton();
        }
    }
}

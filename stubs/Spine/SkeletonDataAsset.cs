// Stand-in for spine-unity's Spine.Unity.SkeletonDataAsset and AtlasAsset: asset placeholders
// with no data; Clear drops nothing.
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonDataAsset : ScriptableObject
    {
        /// <summary>None on a placeholder asset.</summary>
        public AtlasAsset[] atlasAssets;

        public void Clear() { }
    }

    public class AtlasAsset : ScriptableObject
    {
        public void Clear() { }
    }
}

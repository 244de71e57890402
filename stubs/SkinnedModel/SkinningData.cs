// Stands in for the XNA "Skinned Model" sample library: the skeleton and animation clips
// that the player Model carries in its Tag.
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace SkinnedModel
{
    public class SkinningData
    {
        public SkinningData(Dictionary<string, AnimationClip> animationClips, List<Matrix> bindPose,
            List<Matrix> inverseBindPose, List<int> skeletonHierarchy)
        {
            AnimationClips = animationClips;
            BindPose = bindPose;
            InverseBindPose = inverseBindPose;
            SkeletonHierarchy = skeletonHierarchy;
        }

        /// <summary>The clips by name.</summary>
        public Dictionary<string, AnimationClip> AnimationClips { get; private set; }

        /// <summary>Each bone's bind transform, relative to its parent.</summary>
        public List<Matrix> BindPose { get; private set; }

        /// <summary>Each bone's inverse absolute bind transform (model space to bone space).</summary>
        public List<Matrix> InverseBindPose { get; private set; }

        /// <summary>Each bone's parent index, -1 for the root; parents come before their children.</summary>
        public List<int> SkeletonHierarchy { get; private set; }
    }
}

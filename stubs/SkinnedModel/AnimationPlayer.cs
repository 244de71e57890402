// Stands in for the XNA "Skinned Model" sample library: plays a clip on a skeleton
// and gives the skin transforms for SkinnedEffect.
using System;
using Microsoft.Xna.Framework;

namespace SkinnedModel
{
    public class AnimationPlayer
    {
        SkinningData skinningData;
        AnimationClip currentClip;
        TimeSpan currentTime;
        int currentKeyframe;

        Matrix[] boneTransforms;
        Matrix[] worldTransforms;
        Matrix[] skinTransforms;

        /// <summary>Whether the clip starts again after its end; otherwise it holds its last frame.</summary>
        public bool Looping = true;

        public AnimationPlayer(SkinningData skinningData)
        {
            this.skinningData = skinningData;
            int count = skinningData.BindPose.Count;
            boneTransforms = new Matrix[count];
            worldTransforms = new Matrix[count];
            skinTransforms = new Matrix[count];
        }

        public void StartClip(AnimationClip clip)
        {
            currentClip = clip;
            currentTime = TimeSpan.Zero;
            currentKeyframe = 0;
            skinningData.BindPose.CopyTo(boneTransforms, 0);
        }

        public void Update(TimeSpan time, bool relativeToCurrentTime, Matrix rootTransform)
        {
            UpdateBoneTransforms(time, relativeToCurrentTime);
            UpdateWorldTransforms(rootTransform);
            UpdateSkinTransforms();
        }

        void UpdateBoneTransforms(TimeSpan time, bool relativeToCurrentTime)
        {
            if (relativeToCurrentTime)
                time += currentTime;

            long duration = currentClip.Duration.Ticks;
            // Past the end, time wraps modulo the duration, or stops at the end when Looping is
            // false or the duration is 0. The XNA sample has no Looping field, wraps only relative
            // times and throws ArgumentOutOfRangeException for other times outside the clip.
            if (time.Ticks >= duration)
                time = Looping && duration > 0 ? TimeSpan.FromTicks(time.Ticks % duration) : currentClip.Duration;

            // Going back in time: replay the clip from its start.
            if (time < currentTime)
            {
                currentKeyframe = 0;
                skinningData.BindPose.CopyTo(boneTransforms, 0);
            }
            currentTime = time;

            var keyframes = currentClip.Keyframes;
            while (currentKeyframe < keyframes.Count && keyframes[currentKeyframe].Time <= currentTime)
            {
                Keyframe keyframe = keyframes[currentKeyframe++];
                boneTransforms[keyframe.Bone] = keyframe.Transform;
            }
        }

        void UpdateWorldTransforms(Matrix rootTransform)
        {
            var parents = skinningData.SkeletonHierarchy;
            for (int bone = 0; bone < worldTransforms.Length; bone++)
            {
                int parent = parents[bone];
                worldTransforms[bone] = boneTransforms[bone] * (parent < 0 ? rootTransform : worldTransforms[parent]);
            }
        }

        void UpdateSkinTransforms()
        {
            for (int bone = 0; bone < skinTransforms.Length; bone++)
                skinTransforms[bone] = skinningData.InverseBindPose[bone] * worldTransforms[bone];
        }

        /// <summary>Model space to world space for each bone's skin, for SkinnedEffect.SetBoneTransforms.</summary>
        public Matrix[] GetSkinTransforms()
        {
            return skinTransforms;
        }
    }
}

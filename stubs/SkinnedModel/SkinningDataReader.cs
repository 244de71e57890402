// Stands in for the XNA "Skinned Model" sample library: reads the SkinningData in the player
// Model's Tag. The .xnb names it "SkinnedModel.SkinningDataReader, Plucky".
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace SkinnedModel
{
    /// <summary>
    /// Layout: clip count, then per clip its name, duration ticks, keyframe count and keyframes
    /// (bone int, time ticks, 16-float matrix); bone count, then the bind pose, the inverse bind pose
    /// (16 floats each) and the parent index of each bone.
    /// </summary>
    public class SkinningDataReader : ContentTypeReader<SkinningData>
    {
        protected override SkinningData Read(ContentReader input, SkinningData existingInstance)
        {
            var clips = new Dictionary<string, AnimationClip>();
            int clipCount = input.ReadInt32();
            for (int i = 0; i < clipCount; i++)
            {
                string name = input.ReadString();
                var duration = TimeSpan.FromTicks(input.ReadInt64());
                int keyframeCount = input.ReadInt32();
                var keyframes = new List<Keyframe>(keyframeCount);
                for (int k = 0; k < keyframeCount; k++)
                    keyframes.Add(new Keyframe(input.ReadInt32(), TimeSpan.FromTicks(input.ReadInt64()), input.ReadMatrix()));
                clips.Add(name, new AnimationClip(duration, keyframes));
            }

            int boneCount = input.ReadInt32();
            var bindPose = new List<Matrix>(boneCount);
            var inverseBindPose = new List<Matrix>(boneCount);
            var hierarchy = new List<int>(boneCount);
            for (int i = 0; i < boneCount; i++)
                bindPose.Add(input.ReadMatrix());
            for (int i = 0; i < boneCount; i++)
                inverseBindPose.Add(input.ReadMatrix());
            for (int i = 0; i < boneCount; i++)
                hierarchy.Add(input.ReadInt32());

            return new SkinningData(clips, bindPose, inverseBindPose, hierarchy);
        }
    }
}

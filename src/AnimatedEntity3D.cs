/*
 * Drives a skinned model's animation: the constructor takes skinning data from the model's Tag and
 * starts the Idle clip, customUpdate advances the player by the frame's elapsed time with a world
 * matrix from rotationY and Position before the base update, and playAnimation switches clips only
 * on a new name.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SkinnedModel;

namespace _3D_Platformer
{
    public class AnimatedEntity3D : Entity3D
    {
        SkinningData skinningData;
        public AnimationPlayer AnimationPlayer;
        /// <summary>
        /// Starts as Idle to match the clip the constructor begins, so an early
        /// playAnimation("Idle") returns without restarting it.
        /// </summary>
        string currentAnim = "Idle";
        
        public AnimatedEntity3D(Vector3 position, Model model, Vector3 dimensions, Game1 game)
            : base(position, model, dimensions, game)
        {
            skinningData = Model.Tag as SkinningData;

            if (skinningData == null)
            {
                throw new InvalidOperationException("This model does not contain a SkinningData tag.");
            }

            AnimationPlayer = new AnimationPlayer(skinningData);

            SkinnedModel.AnimationClip clip = skinningData.AnimationClips["Idle"];
            AnimationPlayer.StartClip(clip);
        }

        public override void customUpdate(GameTime gameTime)
        {
            Matrix[] bones = new Matrix[Model.Bones.Count];
            Model.CopyAbsoluteBoneTransformsTo(bones);

            // Rotation comes before translation, so the model turns about its own origin and is
            // then moved to Position.
            AnimationPlayer.Update(gameTime.ElapsedGameTime, true, Matrix.CreateRotationY(rotationY) * Matrix.CreateTranslation(Position));
            
            base.customUpdate(gameTime);
        }

        protected void playAnimation(String animName, Boolean looping)
        {
            // A repeated name returns before Looping is set, so asking again for the running clip
            // cannot change its looping flag.
            if (currentAnim == animName)
                return;

            SkinnedModel.AnimationClip clip = skinningData.AnimationClips[animName];

            AnimationPlayer.StartClip(clip);
            AnimationPlayer.Looping = looping;

            currentAnim = animName;
        }
    }
}

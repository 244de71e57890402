/*
 * A moving death platform that spends maxDistance by the distance travelled on each update and
 * sets Alive false when it runs out; Reset keeps it inactive afterwards.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace _3D_Platformer {
    public class Platform_Bomb_200 : Platform {
        public int maxDistance;
        public Platform_Bomb_200( Vector3 position, Model model, Vector3 dimensions, Vector3 Velocity, int maxDistance, Game1 game ) : base( position, model, dimensions, PlatformType.Death, game ) {
            this.Velocity = Velocity;
            this.maxDistance = maxDistance;
        }

        public override void customUpdate( GameTime gameTime ) {
            if ( Velocity != Vector3.Zero ) {
                Move( Velocity );
                // Components summing below 1, such as (0.5,0,0.4), truncate to 0, so maxDistance
                // never drops; a zero velocity skips both the movement and the countdown.
                maxDistance -= (int) ( Math.Abs( Velocity.X ) + Math.Abs( Velocity.Y ) + Math.Abs( Velocity.Z ) );
                if ( maxDistance <= 0 ) {
                    Alive = false;
                }
            }
            base.customUpdate( gameTime );
        }

        public override void Reset() {
            base.Reset();
            Alive = false;
        }
    }
}

/*
 * A platform that launches bombs through game.factory from its own position on a repeating
 * countdown. It uses the velocity and maxDistance given at construction; Reset restarts the
 * countdown at zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace _3D_Platformer
{
    public class Platform_Launcher_200 : Platform
    {
        int maxDistance;
        float interval;
        float bombTimer;

        public Platform_Launcher_200(Vector3 position,
                       Model model,
                       Vector3 dimensions,
                       Vector3 Velocity,
                       int maxDistance,
                       float interval,
                       Game1 game)
            : base(position, model, dimensions, PlatformType.Normal, game)
        {
            this.interval = interval;
            // Starting at zero makes the first update launch at once.
            bombTimer= 0;
            this.maxDistance = maxDistance;
            this.Velocity = Velocity;
        }

        public override void customUpdate(GameTime gameTime)
        {
            this.bombTimer -= gameTime.ElapsedGameTime.Milliseconds;
            // Example: interval 1000 at 16 ms per frame launches on the first frame and then every
            // 63rd frame. Time overshooting zero is discarded, not carried into the next
            // countdown.
            if (bombTimer <= 0)
            {
                //Make new bomb.
                this.bombTimer = this.interval;
                game.factory.launchBomb_200(this.Position, Velocity, maxDistance);
            }
        }

        public override void Reset()
        {
            this.bombTimer = 0;
        }
    }
}

/*
 * Fires a bomb through the game's factory every `interval` milliseconds, passing along the
 * platform's position, velocity and `maxDistance`. The platform itself acts as a Normal platform,
 * and `customUpdate` counts the timer down by each frame's elapsed milliseconds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace _3D_Platformer
{
    public class Platform_Launcher_100 : Platform
    {
        private int maxDistance;
        private float interval, bombTimer;

        public Platform_Launcher_100(Vector3 position, Model model, Vector3 dimensions, Vector3 Velocity, int maxDistance, float interval, Game1 game)
            : base(position, model, dimensions, PlatformType.Normal, game) 
        {
            this.interval = interval;
            this.bombTimer = 0;
            this.maxDistance = maxDistance;
            this.Velocity = Velocity;
        }

        public override void customUpdate(GameTime gameTime)
        {
            bombTimer -= gameTime.ElapsedGameTime.Milliseconds;
            // The timer starts at zero, so the first bomb fires on the first update, and `Reset`
            // brings back the same behaviour. Refilling to `interval` instead of adding it means
            // any overshoot below zero is discarded.
            if (bombTimer <= 0)
            {
                bombTimer = interval;
                game.factory.launchBomb_100(Position, Velocity, maxDistance);
            }
        }

        public override void Reset()
        {
            bombTimer = 0;
        }

    }
}

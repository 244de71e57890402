/*
 * Defines a Platform subtype that adds no members and forwards every constructor argument to
 * Platform, so only its type sets it apart.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace _3D_Platformer
{
    public class Platform_EndZone : Platform
    {
        public Platform_EndZone(Vector3 position, Model model, Vector3 dimensions, PlatformType platformType, Game1 game) :
            base(position, model, dimensions, platformType, game)
        {
        }
    }
}

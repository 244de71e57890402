/*
 * Adds no behavior of its own beyond the GameScreen constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace _3D_Platformer
{
    public class Screen_Playing : GameScreen
    {
        public Screen_Playing(Game1 game)
            : base(game)
        {
        }
    }
}

/*
 * Defines a minimal level with a red rim light, a start point 200 units up, and a handful of
 * factory-built pieces.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace _3D_Platformer
{
    public class EmptyLevel : Level
    {
        public EmptyLevel(Game1 game)
            : base(game)
        {
            startPosition = new Vector3(0, 200, 0);
            RimLightColour = Color.Red;
        }

        public override void populateLevel()
        {
            game.factory.makeWorld_Rock_2x2x2(new Vector3(0, 100, 0));
            game.factory.makeEndZone_2x2x2(new Vector3(0, 0, 500));
            // The skybox is set to null, so this level has none.
            game.Skybox = null;
            base.populateLevel();

            // These two pieces are added after base.populateLevel, while the other levels here
            // call it last.
            game.factory.makeWorld_Block_4x2x2_Moving(new Vector3(500, 1975, -3300), new Vector3(225, 1975, -3300), Vector3.Zero, Vector3.Zero, false, 4, 500, false);

            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(2900, 900, 0), 1500, 1500, 2000, true);
        }
    }
}

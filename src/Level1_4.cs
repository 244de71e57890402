/*
 * Builds a level by placing factory pieces at fixed positions. The player starts 250 units above
 * the grass pad at the origin. The end zone is at (500, 3225, -1700). Pieces rise through two
 * columns of 6x2 grass stacked every 400 units, through moving and static bouncy pieces, and
 * through a run of 8x4 slabs. The skybox is set, and base.populateLevel is called after every
 * piece is placed.
 */
using Microsoft.Xna.Framework;

namespace _3D_Platformer
{
    public class Level1_4 : Level
    {
        public Level1_4(Game1 game)
            : base(game)
        {
            startPosition = new Vector3(0, +250, 100);
            levelMusic = "m_grass";
        }

        public override void populateLevel()
        {
            //Base Terrain
            game.factory.makeWorld_Grass_4x4(new Vector3(0, 0, 0));
            game.factory.makeWorld_Grass_2x4(new Vector3(0, 0, -400));

            // This pair passes all four vectors in mirrored order: this call lists X as 300, 0,
            // -300, 0, and the next call, at z -1300, lists -300, 0, 300, 0.
            game.factory.makeWorld_Bouncy_2x1x2_Moving(new Vector3(300, 150, -900),
                new Vector3(0, 150, -900), new Vector3(-300, 150, -900),
                new Vector3(0, 150, -900), false, 3, 750);

            game.factory.makeWorld_Bouncy_2x1x2_Moving(new Vector3(-300, 150, -1300),
                new Vector3(0, 150, -1300), new Vector3(300, 150, -1300),
                new Vector3(0, 150, -1300), false, 3, 750);
            
            game.factory.makeWorld_Grass_2x4(new Vector3(0, 0, -1800));

            game.factory.makeWorld_Grass_10x6(new Vector3(200, 0, -2300));

            game.factory.makeWorld_Grass_2x2(new Vector3(0, 100, -2500));
            
            game.factory.makeWorld_Grass_3x3(new Vector3(250, 200, -2450));

            game.factory.makeWorld_Grass_4x4(new Vector3(500, 300, -2400));

            game.factory.makeWorld_Grass_10x6(new Vector3(1200, 0, -2300));
            // Two columns of 6x2 grass, at X 1000 and 1600, each with pieces at heights 400, 800
            // and 1200.
            game.factory.makeWorld_Grass_6x2(new Vector3(1000, 400, -2500));
            game.factory.makeWorld_Grass_6x2(new Vector3(1000, 800, -2500));
            game.factory.makeWorld_Grass_6x2(new Vector3(1000, 1200, -2500));
            game.factory.makeWorld_Grass_6x2(new Vector3(1600, 400, -2500));
            game.factory.makeWorld_Grass_6x2(new Vector3(1600, 800, -2500));
            game.factory.makeWorld_Grass_6x2(new Vector3(1600, 1200, -2500));

            game.factory.makeWorld_Grass_4x4(new Vector3(1900, 1200, -2200));
            game.factory.makeWorld_Grass_4x4(new Vector3(1900, 800, -2200));

            // Three moving bouncy pieces, 250 apart in height and 300 apart in X. Their two Z
            // values alternate between -2300 and -2500, so each piece has its endpoints in the
            // reverse order of the one before.
            game.factory.makeWorld_Bouncy_2x1x2_Moving(new Vector3(900, 450, -2300), new Vector3(900, 450, -2500), Vector3.Zero, Vector3.Zero, false, 4, 1000);
            game.factory.makeWorld_Bouncy_2x1x2_Moving(new Vector3(1200, 700, -2500), new Vector3(1200, 700, -2300), Vector3.Zero, Vector3.Zero, false, 4, 1000);
            game.factory.makeWorld_Bouncy_2x1x2_Moving(new Vector3(1500, 950, -2300), new Vector3(1500, 950, -2500), Vector3.Zero, Vector3.Zero, false, 4, 1000);
            
            game.factory.makeWorld_Grass_2x4(new Vector3(1900, 1300, -1800));
            game.factory.makeWorld_Grass_2x4(new Vector3(1900, 1400, -1400));
            
            game.factory.makeWorld_Grass_8x4(new Vector3(1900, 1500, -1000));
            game.factory.makeWorld_Grass_8x4(new Vector3(1900, 1900, -600));
            game.factory.makeWorld_Grass_8x4(new Vector3(1900, 2300, -600));
            
            // The same alternating pattern runs along Z between -900 and -700, at heights 1750,
            // 2050 and 2350, with a last argument of 750 instead of 1000.
            game.factory.makeWorld_Bouncy_2x1x2_Moving(new Vector3(1900, 1750, -900), new Vector3(1900, 1750, -700), Vector3.Zero, Vector3.Zero, false, 4, 750);
            game.factory.makeWorld_Bouncy_2x1x2_Moving(new Vector3(1900, 2050, -700), new Vector3(1900, 2050, -900), Vector3.Zero, Vector3.Zero, false, 4, 750);
            game.factory.makeWorld_Bouncy_2x1x2_Moving(new Vector3(1900, 2350, -900), new Vector3(1900, 2350, -700), Vector3.Zero, Vector3.Zero, false, 4, 750);
            
            game.factory.makeWorld_Grass_2x4(new Vector3(1900, 2300, -200));
            game.factory.makeWorld_Grass_4x4(new Vector3(1900, 2300, 200));
            game.factory.makeWorld_Bouncy_2x1x2_Moving(new Vector3(900, 2450, 200), new Vector3(1500, 2450, 200), Vector3.Zero, Vector3.Zero, false, 3, 750);
            
            game.factory.makeWorld_Grass_4x4(new Vector3(500, 2500, 200));
           
            // Static bouncy pieces, each rising 100 units and shifted 500 units further along -Z,
            // leading to the final pad at z -1700.
            game.factory.makeWorld_Bouncy_2x1x2(new Vector3(500, 2650, -300));
            game.factory.makeWorld_Bouncy_2x1x2(new Vector3(500, 2750, -800));
            game.factory.makeWorld_Bouncy_2x1x2(new Vector3(500, 2850, -1300));
            
            game.factory.makeWorld_Grass_4x4(new Vector3(500, 3000, -1700));
            // The end zone height is 3000 + 200 + 20 + 5 = 3225, which is 225 units above the
            // final grass pad.
            game.factory.makeEndZone_2x2x2(new Vector3(500, 3000 + 200 + 20 + 5, -1700));

            game.Skybox = new Skybox("Skyboxes/grass", game.levelContent);
            
            base.populateLevel();
        }
    }
}

/*
 * Builds a second lava-themed level in the same way. The constructor sets the spawn point, rim
 * light colour and music name on inherited fields. populateLevel places each object through the
 * game factory at fixed coordinates, sets the skybox, and calls the base method last. Much of the
 * route is carried by moving blocks whose point lists define long runs, with static pieces placed
 * along or beside those runs, ending at the goal at (1700, 670, -1800).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using _3D_Platformer.Components;

namespace _3D_Platformer
{
    public class Level4_2 : Level
    {
        public Level4_2(Game1 game) : base(game)
        {
            // The spawn point is 250 above the start rock at the origin.
            startPosition = new Vector3(0, 250, 0);
            RimLightColour = Color.Red;
            levelMusic = "m_lava";
        }

        public override void populateLevel()
        {

                // Six surface tiles at x -5000, 0 and 5000 and z 0 and -5000, spaced 5000 apart.
                game.factory.makeWorld_LavaSurface_5000x50x5000(new Vector3(0, 0, 0));
                game.factory.makeWorld_LavaSurface_5000x50x5000(new Vector3(-5000, 0, 0));
                game.factory.makeWorld_LavaSurface_5000x50x5000(new Vector3(0, 0, -5000));
                game.factory.makeWorld_LavaSurface_5000x50x5000(new Vector3(-5000, 0, -5000));
                game.factory.makeWorld_LavaSurface_5000x50x5000(new Vector3(5000, 0, -5000));
                game.factory.makeWorld_LavaSurface_5000x50x5000(new Vector3(5000, 0, 0));

                //Start Block
                game.factory.makeWorld_Rock_4x4x4(new Vector3(0, 0, 0));

                //First little bit
                game.factory.makeWorld_Rock_2x2x3(new Vector3(0, 100, -350));
                game.factory.makeWorld_Rock_3x4x3(new Vector3(0, 100, -600));

                // This block's endpoints run along x = 0 from z -950 to -3100. The paired pieces
                // at x -100 and 100 that follow lie along that run at z -1550, -2050, -2550 and
                // -2650.
                game.factory.makeWorld_Block_4x4x4_Moving(new Vector3(0, 100, -950), new Vector3(0, 100, -3100), Vector3.Zero, Vector3.Zero, true, 3f, 2000f, true);

                game.factory.makeWorld_LavaMetal_2x1x1(new Vector3(-100, 350, -1550));
                game.factory.makeWorld_LavaMetal_2x1x1(new Vector3(100, 350, -1550));

                game.factory.makeWorld_LavaMetal_2x1x1(new Vector3(-100, 350, -2050));
                game.factory.makeWorld_LavaMetal_2x1x1(new Vector3(100, 350, -2050));

                game.factory.makeWorld_LavaMetal_2x1x1(new Vector3(-100, 350, -2550));
                game.factory.makeWorld_LavaMetal_2x1x1(new Vector3(100, 350, -2550));

                game.factory.makeWorld_LavaMetal_2x1x1(new Vector3(-100, 450, -2650));
                game.factory.makeWorld_LavaMetal_2x1x1(new Vector3(100, 450, -2650));

                
                game.factory.makeWorld_Rock_4x4x8(new Vector3(-100, 100, -3700));

                game.factory.makeWorld_Rock_4x4x4(new Vector3(-300, 500, -3700));
                game.factory.makeWorld_Rock_2x2x3(new Vector3(-400, 300, -3950));

                game.factory.makeWorld_Block_4x4x4_Moving(new Vector3(-700, 200, -4000),
                    new Vector3(-2700, 200, -4000), Vector3.Zero, Vector3.Zero, true, 3f, 2000f, true);

                //Lavas
                game.factory.makeWorld_Lava_2x2x2_Moving(new Vector3(-1400, 500, -4100),
                    new Vector3(-1600, 500, -4100),
                    new Vector3(-1600, 500, -3900),
                    new Vector3(-1400, 500, -3900), 4f);

                // Each lava piece's four points are the corners of a 200 by 200 square at y 500.
                // Both squares lie inside the x range -700 to -2700 covered by the moving block
                // above.
                game.factory.makeWorld_Lava_2x2x2_Moving(new Vector3(-2300, 500, -3900),
                    new Vector3(-2300, 500, -4100),
                    new Vector3(-2100, 500, -4100),
                    new Vector3(-2100, 500, -3900), 4f);


                game.factory.makeWorld_Rock_4x4x4(new Vector3(-3100, 200, -4000));
                game.factory.makeWorld_Rock_2x2x2(new Vector3(-3100, 400, -4000));
                
                game.factory.makeWorld_Rock_4x4x8(new Vector3(-3300, 400, -3800));

                // The three blocks share the endpoints y 300 and -350 and sit 300 apart in z. The
                // only other argument that differs rises 1500, 1900, 2300, by 400 per block.
                game.factory.makeWorld_Block_2x6x2_Moving_wOffset(new Vector3(-3300, 300, -3200), new Vector3(-3300, -350, -3200),
                    Vector3.Zero, Vector3.Zero, 4f, 1000f, 1500f, false);

                game.factory.makeWorld_Block_2x6x2_Moving_wOffset(new Vector3(-3300, 300, -2900), new Vector3(-3300, -350, -2900),
                    Vector3.Zero, Vector3.Zero, 4f, 1000f, 1900f, false);

                game.factory.makeWorld_Block_2x6x2_Moving_wOffset(new Vector3(-3300, 300, -2600), new Vector3(-3300, -350, -2600),
                    Vector3.Zero, Vector3.Zero, 4f, 1000f, 2300f, false);

                game.factory.makeWorld_Rock_8x4x4(new Vector3(-3100, 200, -2200));

                //Going around the lava.....
                game.factory.makeWorld_Rock_3x4x3(new Vector3(-2550, 300, -2150));
                // This block has four points: it drops to y -150 at x 0, rises to 250, and ends at
                // x 1000, 400 short of the rock at x 1400. The rocks after it sit 300 to either
                // side of its z -1800 line.
                game.factory.makeWorld_Block_4x4x4_Moving(new Vector3(-2500, 300, -1800), new Vector3(0, -150, -1800),
                    new Vector3(0, 250, -1800), new Vector3(1000, 250, -1800), true, 4f, 2000f, true);
                game.factory.makeWorld_Rock_2x2x2(new Vector3(-500, 250, -1500)); 
                game.factory.makeWorld_Rock_2x2x2(new Vector3(-900, 150, -1500));
                
                game.factory.makeWorld_Rock_2x2x2(new Vector3(-500, 250, -2100));
                game.factory.makeWorld_Rock_2x2x2(new Vector3(-900, 150, -2100));

                //This thing
                game.factory.makeWorld_Rock_4x4x8(new Vector3(1400, 250, -1800));
                game.factory.makeWorld_Rock_4x4x4(new Vector3(1700, 450, -1800));
                game.factory.makeWorld_Rock_3x4x3(new Vector3(1675, 350, -2050));
                game.factory.makeWorld_Rock_3x4x3(new Vector3(1675, 350, -1550));


                // The goal sits 220 above the rock at (1700, 450, -1800), between the two rocks
                // 250 away from it in z.
                game.factory.makeEndZone_2x2x2(new Vector3(1700, 670, -1800));

                game.Skybox = new Skybox("Skyboxes/lava", game.levelContent);

            base.populateLevel();
        }
    }
}

/*
 * Builds a lava level: four moving lava surfaces cover the floor, and rock and metal pieces form a
 * route that climbs to an end zone. The constructor sets the spawn point, red rim light and lava
 * music. populateLevel places the lava first, then the route from the origin toward -z, across +x,
 * and back toward +z near x 5300. It ends by setting the skybox and running the base Level step.
 * Most moving lava blocks run along paths built from corner points around groups of rocks.
 */
using Microsoft.Xna.Framework;

namespace _3D_Platformer
{
    public class Level4_5 : Level
    {

        /// <summary>
        /// Sets only inherited values; the pieces themselves are created later by populateLevel.
        /// </summary>
        public Level4_5(Game1 game) : base(game)
        {
            // The player spawns 200 up, over the 4x4x4 rock placed at the origin.
            startPosition = new Vector3(0, 200, 0);
            RimLightColour = Color.Red;
            levelMusic = "m_lava";
        }
        #region Populate Level
        /// <summary>
        /// Every coordinate here is absolute, and each piece is added through the shared factory on
        /// the game object. The base call at the end runs once everything is placed.
        /// </summary>
        public override void populateLevel()
        {
            // The two heights are the ends of the lava surfaces' vertical movement, from 0 up to
            // 125. Both are used by all four surfaces, so changing them here moves the whole floor
            // together.
            int height = 0;
            int height2 = 125;
            
            //Start
            game.factory.makeWorld_LavaSurface_5000x50x5000_Moving(new Vector3(0, height, 0), new Vector3(0, height2, 0), Vector3.Zero, Vector3.Zero, 2f, 3150f);
            game.factory.makeWorld_LavaSurface_5000x50x5000_Moving(new Vector3(0, height, -5000), new Vector3(0, height2, -5000), Vector3.Zero, Vector3.Zero, 2f, 3150f);
            game.factory.makeWorld_LavaSurface_5000x50x5000_Moving(new Vector3(5000, height, 0), new Vector3(5000, height2, 0), Vector3.Zero, Vector3.Zero, 2f, 3150f);
            game.factory.makeWorld_LavaSurface_5000x50x5000_Moving(new Vector3(5000, height, -5000), new Vector3(5000, height2, -5000), Vector3.Zero, Vector3.Zero, 2f, 3150f);
            // The start area: a rock at the origin, then a metal strip and rocks that zig-zag in x
            // by ±100 as z goes from -400 to -1600.
            game.factory.makeWorld_Rock_4x4x4(new Vector3(0, 0, 0));
            game.factory.makeWorld_LavaMetal_2x1x4(new Vector3(0, 150, -400));

            game.factory.makeWorld_Rock_2x2x2(new Vector3(0, 100, -700));
            game.factory.makeWorld_Rock_2x2x2(new Vector3(100, 100, -1000));
            game.factory.makeWorld_Rock_2x2x2(new Vector3(-100, 100, -1300));
            game.factory.makeWorld_LavaMetal_2x1x4(new Vector3(-100, 50, -1600));


            game.factory.makeWorld_Rock_8x4x4(new Vector3(100, 0, -2000));

            //Mid
            game.factory.makeWorld_Rock_2x2x4(new Vector3(800, 100, -1900));
            game.factory.makeWorld_Rock_2x2x4(new Vector3(1400, 100, -1900));

            game.factory.makeWorld_Rock_4x2x2(new Vector3(900, 100, -2200));
            game.factory.makeWorld_Rock_4x2x2(new Vector3(1300, 100, -2200));
            game.factory.makeWorld_Rock_4x2x2(new Vector3(900, 100, -1600));
            game.factory.makeWorld_Rock_4x2x2(new Vector3(1300, 100, -1600));

            // The four points are the corners of a 600 by 600 square at y 300: x 800 to 1400 and z
            // -2200 to -1600. They are given in clockwise order, starting from (800, -2200).
            game.factory.makeWorld_Lava_2x2x2_Moving(new Vector3(800, 300, -2200), new Vector3(1400, 300, -2200), new Vector3(1400, 300, -1600), new Vector3(800, 300, -1600), 6f);



            game.factory.makeWorld_LavaMetal_4x1x2(new Vector3(1700, 150, -1900));

            game.factory.makeWorld_Rock_4x4x4(new Vector3(2100, 0, -1900));

            game.factory.makeWorld_Rock_2x2x2(new Vector3(2500, 100, -2000));
            game.factory.makeWorld_Rock_2x2x2(new Vector3(2800, 100, -2200));

            game.factory.makeWorld_LavaMetal_2x1x4(new Vector3(2700, 150, -2600));



            // Two rock rings of the same shape, centred near z -3400 and z -4400. Each uses two
            // 4x2x2 rocks at x 2400 and 3000 and four 2x2x4 rocks at x 2500 and 2900.
            game.factory.makeWorld_Rock_4x2x2(new Vector3(2400, 100, -3400));
            game.factory.makeWorld_Rock_4x2x2(new Vector3(3000, 100, -3400));

            game.factory.makeWorld_Rock_2x2x4(new Vector3(2500, 100, -3100));
            game.factory.makeWorld_Rock_2x2x4(new Vector3(2900, 100, -3100));

            game.factory.makeWorld_Rock_2x2x4(new Vector3(2500, 100, -3700));
            game.factory.makeWorld_Rock_2x2x4(new Vector3(2900, 100, -3700));



            game.factory.makeWorld_Rock_4x2x2(new Vector3(2400, 100, -4400));
            game.factory.makeWorld_Rock_4x2x2(new Vector3(3000, 100, -4400));

            game.factory.makeWorld_Rock_2x2x4(new Vector3(2500, 100, -4100));
            game.factory.makeWorld_Rock_2x2x4(new Vector3(2900, 100, -4100));

            game.factory.makeWorld_Rock_2x2x4(new Vector3(2500, 100, -4700));
            game.factory.makeWorld_Rock_2x2x4(new Vector3(2900, 100, -4700));



            // Each lava block moves along one line at x 2500 or 2900, and only two points are
            // given. The blocks for the far ring run from -4800 to -4000, and those for the near
            // ring run from -3000 to -3800.
            game.factory.makeWorld_Lava_2x2x2_Moving(new Vector3(2500, 300, -4800), new Vector3(2500, 300, -4000), Vector3.Zero, Vector3.Zero, 4f);
            game.factory.makeWorld_Lava_2x2x2_Moving(new Vector3(2900, 300, -4800), new Vector3(2900, 300, -4000), Vector3.Zero, Vector3.Zero, 4f);
            game.factory.makeWorld_Lava_2x2x2_Moving(new Vector3(2500, 300, -3000), new Vector3(2500, 300, -3800), Vector3.Zero, Vector3.Zero, 4f);
            game.factory.makeWorld_Lava_2x2x2_Moving(new Vector3(2900, 300, -3000), new Vector3(2900, 300, -3800), Vector3.Zero, Vector3.Zero, 4f);




            // Rocks and metal strips continue along z -5200 to x 3900, then three small metal
            // pieces zig-zag in z to the rock at (5300, -5300).
            game.factory.makeWorld_Rock_4x4x4(new Vector3(2700, 0, -5200));

            game.factory.makeWorld_LavaMetal_4x1x2(new Vector3(3100, 50, -5200));

            game.factory.makeWorld_LavaMetal_4x1x2(new Vector3(3500, 50, -5200));

            game.factory.makeWorld_Rock_4x4x4(new Vector3(3900, 0, -5200));

            game.factory.makeWorld_LavaMetal_2x1x2(new Vector3(4400, 50, -5300));
            game.factory.makeWorld_LavaMetal_2x1x2(new Vector3(4700, 50, -5500));
            game.factory.makeWorld_LavaMetal_2x1x2(new Vector3(5000, 50, -5300));

            game.factory.makeWorld_Rock_4x4x4(new Vector3(5300, 0, -5300));
            
            // A third rock ring, like the earlier ones, centred at x 5300 and z -4400.
            game.factory.makeWorld_Rock_2x2x4(new Vector3(5000, 100, -4400));
            game.factory.makeWorld_Rock_2x2x4(new Vector3(5600, 100, -4400));

            game.factory.makeWorld_Rock_4x2x2(new Vector3(5100, 100, -4700));
            game.factory.makeWorld_Rock_4x2x2(new Vector3(5500, 100, -4700));


            game.factory.makeWorld_Rock_4x2x2(new Vector3(5100, 100, -4100));
            game.factory.makeWorld_Rock_4x2x2(new Vector3(5500, 100, -4100));




            // The four corners of a 600 by 600 square at y 300 around that ring.
            Vector3 lava1 = new Vector3(5000, 300, -4100);
            Vector3 lava2 = new Vector3(5600, 300, -4100);
            Vector3 lava3 = new Vector3(5600, 300, -4700);
            Vector3 lava4 = new Vector3(5000, 300, -4700);


            // Each of the four lava blocks gets the same corners, rotated one place per call, so
            // each starts at a different corner. For example, the second call begins at lava2
            // (5600, -4100) and ends its list at lava1.
            game.factory.makeWorld_Lava_2x2x2_Moving(lava1, lava2, lava3, lava4, 6f);
            game.factory.makeWorld_Lava_2x2x2_Moving(lava2, lava3, lava4, lava1, 6f);
            game.factory.makeWorld_Lava_2x2x2_Moving(lava3, lava4, lava1, lava2, 6f);
            game.factory.makeWorld_Lava_2x2x2_Moving(lava4, lava1, lava2, lava3, 6f);

            // The route turns back toward +z: metal strips and 4x4x4 rocks alternate along x 5300
            // from z -3600 to -1300.
            game.factory.makeWorld_LavaMetal_2x1x4(new Vector3(5300, 150, -3600));

            game.factory.makeWorld_Rock_4x4x4(new Vector3(5300, 0, -3200));

            game.factory.makeWorld_LavaMetal_2x1x4(new Vector3(5300, 150, -2800));

            game.factory.makeWorld_Rock_4x4x4(new Vector3(5300, 0, -2300));


            // A smaller square, 200 by 200, centred on the rock at (5300, -2300). Its corners are
            // given in the same clockwise order as the larger squares.
            Vector3 lava5 = new Vector3(5200, 300, -2400);
            Vector3 lava6 = new Vector3(5400, 300, -2400);
            Vector3 lava7 = new Vector3(5400, 300, -2200);
            Vector3 lava8 = new Vector3(5200, 300, -2200);

            game.factory.makeWorld_Lava_2x2x2_Moving(lava5, lava6, lava7, lava8, 5f);

            game.factory.makeWorld_Rock_4x4x4(new Vector3(5300, 0, -1800));

            // This square is centred on the rock at z -1800. It starts at z -1700 and goes to
            // -1900, so its corner order is reversed from the square above.
            Vector3 lava9 = new Vector3(5200, 300, -1700);
            Vector3 lava10 = new Vector3(5400, 300, -1700);
            Vector3 lava11 = new Vector3(5400, 300, -1900);
            Vector3 lava12 = new Vector3(5200, 300, -1900);

            game.factory.makeWorld_Lava_2x2x2_Moving(lava9, lava10, lava11, lava12, 5f);

            game.factory.makeWorld_Rock_4x4x4(new Vector3(5300, 0, -1300));

            game.factory.makeWorld_Rock_4x4x4(new Vector3(5300, 0, -900));

            // Paired 4x4x4 rocks at x 4950 and 5650 are stacked every 400 units from y 200 to
            // 1000, forming two walls on either side of x 5300.
            game.factory.makeWorld_Rock_4x4x4(new Vector3(4950, 200, -900));
            game.factory.makeWorld_Rock_4x4x4(new Vector3(5650, 200, -900));

            game.factory.makeWorld_Rock_4x4x4(new Vector3(4950, 600, -900));
            game.factory.makeWorld_Rock_4x4x4(new Vector3(5650, 600, -900));

            game.factory.makeWorld_Rock_4x4x4(new Vector3(4950, 1000, -900));
            game.factory.makeWorld_Rock_4x4x4(new Vector3(5650, 1000, -900));

            // Between the walls, two lava blocks move up and down from y 300 to 1100, at z -1000
            // and z -800.
            game.factory.makeWorld_Lava_2x2x2_Moving(new Vector3(5200, 300, -1000), new Vector3(5200, 1100, -1000), Vector3.Zero, Vector3.Zero, 8f);
            game.factory.makeWorld_Lava_2x2x2_Moving(new Vector3(5200, 300, -800), new Vector3(5200, 1100, -800), Vector3.Zero, Vector3.Zero, 8f);


            game.factory.makeWorld_Rock_2x2x2(new Vector3(5600, 1100, -600));
            game.factory.makeWorld_Rock_2x2x2(new Vector3(5000, 1100, -600));

            // The final rock at y 1000 is flanked by two small rocks at y 1100. The end zone sits
            // 220 above it at (5300, 1220, -500).
            game.factory.makeWorld_Rock_4x4x4(new Vector3(5300, 1000, -500));

            game.factory.makeEndZone_2x2x2(new Vector3(5300, 1220, -500));
         




            // The skybox is assigned before the base call, so it is already set when that step
            // runs.
            game.Skybox = new Skybox("Skyboxes/lava", game.levelContent);

            base.populateLevel();

        }
        #endregion
    }
}

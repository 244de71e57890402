/*
 * Builds a lava-themed level by placing its platforms, hazards, a decoration and the goal through
 * the game's factory. The constructor sets the spawn point, rim light colour and music name on
 * inherited fields. populateLevel calls one factory method per object at fixed world coordinates,
 * sets the skybox from the level content manager, and calls the base method last. The course runs
 * from the start rock near the origin toward negative z, swings out to x 2200, and climbs back to
 * the goal at (-200, 1220, -7400).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using _3D_Platformer.Components;

namespace _3D_Platformer
{
    public class Level4_1 : Level
    {
        public Level4_1(Game1 game) : base(game) 
        {
            // The spawn point is 200 units above the start rock, which populateLevel places at y
            // -100.
            startPosition = new Vector3(0, 100, 0);
            RimLightColour = Color.Red;
            levelMusic = "m_lava";
        }

        public override void populateLevel()
        {

            //level start
            game.factory.makeWorld_LavaSurface_5000x50x5000(new Vector3(0, 0, 0));
            
            // The six surface tiles cover x 0 and 5000 at z 0, -5000 and -10000, each 5000 from
            // its neighbour, so the surface runs under the whole course down to the goal at z
            // -7400.
            game.factory.makeWorld_LavaSurface_5000x50x5000(new Vector3(0, 0, -5000));
            game.factory.makeWorld_LavaSurface_5000x50x5000(new Vector3(0, 0, -10000));
            game.factory.makeWorld_LavaSurface_5000x50x5000(new Vector3(5000, 0, 0));
            game.factory.makeWorld_LavaSurface_5000x50x5000(new Vector3(5000, 0, -5000));
            game.factory.makeWorld_LavaSurface_5000x50x5000(new Vector3(5000, 0, -10000));
            

            //Start Rock
            game.factory.makeWorld_Rock_8x4x4(new Vector3(0, -100, 0));

            game.factory.makeDeco_sTites_60x60x60(new Vector3(-350, 130, 150));

            

            //Stepping Stones
            game.factory.makeWorld_Rock_2x2x4(new Vector3(0, 0, -600));
            // The stepping stones sit 400 apart on the x = 0 line, and the two pieces after them
            // fall halfway between at z -800 and -1200, 200 to either side.
            game.factory.makeWorld_Rock_2x2x4(new Vector3(0, 0, -1000));
            game.factory.makeWorld_Rock_2x2x4(new Vector3(0, 0, -1400));

            game.factory.makeWorld_LavaMetal_2x2x2(new Vector3(-200, 0, -800));
            game.factory.makeWorld_LavaMetal_2x2x2(new Vector3(200, 0, -1200));


            // Only two real points are given and the other two are Vector3.Zero; they span z -1500
            // to -500 at y 200, directly above the stepping-stone line.
            game.factory.makeWorld_Lava_2x2x2_Moving(new Vector3(0, 200, -1500), new Vector3(0, 200, -500), Vector3.Zero, Vector3.Zero, 8f);


            game.factory.makeWorld_Rock_4x2x2(new Vector3(0, 0, -1950));

            game.factory.makeWorld_Rock_8x4x4(new Vector3(0, 0, -2200));
            game.factory.makeWorld_Rock_4x4x8(new Vector3(-1000, 0, -2400));

            game.factory.makeWorld_LavaMetal_4x1x2(new Vector3(-600, 150, -2100));

            //The bit in the middle
            game.factory.makeWorld_Rock_4x4x4(new Vector3(-1325, 150, -2600));
            game.factory.makeWorld_Rock_4x4x4(new Vector3(-1325, 500, -2600));

            game.factory.makeWorld_Rock_8x4x4(new Vector3(-475, 150, -2600));
            game.factory.makeWorld_Rock_8x4x4(new Vector3(-475, 500, -2600));

            // The two moving pieces mirror each other around the rock at x 500: this one spans x
            // 100 to 400 and the other x 900 to 600, so each far endpoint is 100 from that rock's
            // x.
            game.factory.makeWorld_LavaMetal_4x1x2_Moving(new Vector3(100, 650, -2600), new Vector3(400, 650, -2600), Vector3.Zero, Vector3.Zero, false, 4f);
            game.factory.makeWorld_Rock_4x4x4(new Vector3(500, 550, -2600));
            game.factory.makeWorld_LavaMetal_4x1x2_Moving(new Vector3(900, 650, -2600), new Vector3(600, 650, -2600), Vector3.Zero, Vector3.Zero, false, 4f);

            game.factory.makeWorld_Rock_4x4x4(new Vector3(1300, 500, -2600));
            game.factory.makeWorld_Rock_8x4x4(new Vector3(1500, 150, -2600));

            game.factory.makeWorld_Rock_4x4x4(new Vector3(2200, -100, -2600));
            game.factory.makeWorld_Rock_4x4x4(new Vector3(2200, -100, -3200));


            game.factory.makeWorld_Rock_4x2x2(new Vector3(1800, 0, -3700));
            game.factory.makeWorld_Rock_4x2x2(new Vector3(2200, 0, -3700));
            game.factory.makeWorld_Rock_4x2x2(new Vector3(2600, 0, -3700));

            game.factory.makeWorld_Rock_4x2x2(new Vector3(1800, 0, -4100));
            game.factory.makeWorld_Rock_4x2x2(new Vector3(2200, 0, -4100));
            game.factory.makeWorld_Rock_4x2x2(new Vector3(2600, 0, -4100));

            game.factory.makeWorld_Rock_4x2x2(new Vector3(1800, 0, -4500));
            game.factory.makeWorld_Rock_4x2x2(new Vector3(2200, 0, -4500));
            game.factory.makeWorld_Rock_4x2x2(new Vector3(2600, 0, -4500));

            // One moving lava piece runs along each row of the three-by-three rock grid (x 1800 to
            // 2600, rows 400 apart in z), reaching 100 past the outer rocks; the middle row lists
            // its endpoints reversed, so its first point is on the opposite side from the other
            // two.
            game.factory.makeWorld_Lava_2x2x2_Moving(new Vector3(1700, 200, -3700), new Vector3(2700, 200, -3700), Vector3.Zero, Vector3.Zero, 8f);
            game.factory.makeWorld_Lava_2x2x2_Moving(new Vector3(2700, 200, -4100), new Vector3(1700, 200, -4100), Vector3.Zero, Vector3.Zero, 8f);
            game.factory.makeWorld_Lava_2x2x2_Moving(new Vector3(1700, 200, -4500), new Vector3(2700, 200, -4500), Vector3.Zero, Vector3.Zero, 8f);

            game.factory.makeWorld_Rock_2x2x4(new Vector3(2200, 0, -5000));
            game.factory.makeWorld_Rock_4x4x4(new Vector3(2200, 0, -5200));
            game.factory.makeWorld_Rock_8x4x4(new Vector3(2200, 100, -5400));

            game.factory.makeWorld_Rock_2x2x2(new Vector3(1900, 300, -5400));
            game.factory.makeWorld_Rock_4x4x8(new Vector3(1650, 300, -5400));

            //The bit with the two blocks that move in opposites

            game.factory.makeWorld_LavaMetal_3x3x3_Moving(new Vector3(1200, 200, -5400), new Vector3(1200, 1000, -5400), new Vector3(400, 1000, -5400), new Vector3(400, 200, -5400), false, 6f, 0f);
            // This call and the ones just before and after use the same four corners of the
            // rectangle x 400 to 1200, y 200 to 1000 at z -5400, each list rotated by one, so each
            // of the four pieces starts at a different corner.
            game.factory.makeWorld_Lava_3x3x3_Moving(new Vector3(1200, 1000, -5400), new Vector3(400, 1000, -5400), new Vector3(400, 200, -5400), new Vector3(1200, 200, -5400), 6f, 0f);
            
            game.factory.makeWorld_LavaMetal_3x3x3_Moving(new Vector3(400, 1000, -5400), new Vector3(400, 200, -5400), new Vector3(1200, 200, -5400), new Vector3(1200, 1000, -5400), false, 6f, 0f);
            game.factory.makeWorld_Lava_3x3x3_Moving(new Vector3(400, 200, -5400), new Vector3(1200, 200, -5400), new Vector3(1200, 1000, -5400), new Vector3(400, 1000, -5400), 6f, 0f);

            
            game.factory.makeWorld_Rock_8x4x4(new Vector3(-200, 900, -5400));
            game.factory.makeWorld_Rock_2x2x4(new Vector3(-200, 1000, -5800));
            // These two lava pieces span y 950 to 1200 and sit at the midpoints z -6100 and -6700
            // of the 600-unit gaps between the rocks at z -5800, -6400 and -7000.
            game.factory.makeWorld_Lava_2x2x2_Moving(new Vector3(-200, 950, -6100), new Vector3(-200, 1200, -6100), Vector3.Zero, Vector3.Zero, 4f);
            game.factory.makeWorld_Rock_2x2x4(new Vector3(-200, 1000, -6400));
            game.factory.makeWorld_Lava_2x2x2_Moving(new Vector3(-200, 950, -6700), new Vector3(-200, 1200, -6700), Vector3.Zero, Vector3.Zero, 4f);
            game.factory.makeWorld_Rock_2x2x4(new Vector3(-200, 1000, -7000));

            game.factory.makeWorld_Rock_4x4x4(new Vector3(-200, 1000, -7400));

            // The goal sits 220 above the rock at the same x and z.
            game.factory.makeEndZone_2x2x2(new Vector3(-200, 1220, -7400));

            game.Skybox = new Skybox("Skyboxes/lava", game.levelContent);

            // Runs only after every object and the skybox have been created.
            base.populateLevel();
        }
    }
}

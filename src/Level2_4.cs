/*
 * Sets up one level. The constructor sets the spawn point, rim light colour and music track.
 * populateLevel queues bombs, places metal pieces, platforms, two kinds of launcher and an end
 * zone through game.factory at fixed coordinates, loads a space skybox, then calls the base Level.
 * The route leaves the origin along negative Z to about z -2850, climbs a shaft between x 1200 and
 * 1500, loops out to x 2400 and back west toward x 650, and ends on platforms near y 2450. Every
 * position is a literal, so moving one piece can open or close a gap in that route.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace _3D_Platformer
{
    /// <summary>
    /// Holds no fields of its own. It only sets inherited ones and builds its layout in
    /// populateLevel.
    /// </summary>
    public class Level2_4 : Level
    {
        public Level2_4(Game1 game)
            : base(game)
        {
            // Starts the player 200 above the origin, over the gap between the first two platforms
            // at x -150 and x 150, which sit at y 0.
            startPosition = new Vector3(0, 200, 0);
            RimLightColour = Color.LightBlue;
            levelMusic = "m_space";
        }

        public override void populateLevel()
        {
            //add the bombs
            game.factory.queueBombs_100(5);
            game.factory.queueBombs_200(5);

            //add the world objects
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-150, 0, -50));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(150, 0, -50));
            
            game.factory.makeWorld_Metal_1x1x4(new Vector3(0, 150, -400));

            game.factory.makeWorld_Metal_2x1x4(new Vector3(0, 200, -800));

            // A 2x2 grid of platforms at y 150, spaced 300 apart in X (-150, 150) and in Z (-1150,
            // -1450).
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-150, 150, -1150));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(150, 150, -1150));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-150, 150, -1450));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(150, 150, -1450));

            // Two columns at x -200 and 200, at z -1500, stepping up by 200 in Y (400, 600, 800).
            game.factory.makeWorld_Metal_2x2x2(new Vector3(-200, 400, -1500));
            game.factory.makeWorld_Metal_2x2x2(new Vector3(200, 400, -1500));
            game.factory.makeWorld_Metal_2x2x2(new Vector3(-200, 600, -1500));
            game.factory.makeWorld_Metal_2x2x2(new Vector3(200, 600, -1500));
            game.factory.makeWorld_Metal_2x2x2(new Vector3(-200, 800, -1500));
            game.factory.makeWorld_Metal_2x2x2(new Vector3(200, 800, -1500));

            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-150, 450, -1750));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(150, 450, -1750));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-150, 750, -1750));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(150, 750, -1750));

            game.factory.makeWorld_Metal_1x1x4(new Vector3(-250, 850, -2100));
            game.factory.makeWorld_Metal_1x1x4(new Vector3(250, 850, -2100));
            game.factory.makeWorld_Metal_4x1x1(new Vector3(0, 850, -2350));

            game.factory.makeWorld_Metal_1x1x1(new Vector3(-250, 850, -2350));
            game.factory.makeWorld_Metal_1x1x1(new Vector3(250, 850, -2350));

            game.factory.makeWorld_Metal_1x1x4(new Vector3(0, 850, -2600));
            game.factory.makeWorld_Metal_4x1x1(new Vector3(150, 850, -2850));
            game.factory.makeWorld_Metal_4x1x1(new Vector3(550, 850, -2850));

            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(900, 750, -2850));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(1200, 750, -2850));

            // Two walls of 3x3x3 blocks at z -3150 and z -2550, stacked at y 1050, 1350 and 1650.
            // They sit 600 apart, centred on z -2850 where the platforms at x 900 and 1200 lie.
            game.factory.makeWorld_Metal_3x3x3(new Vector3(1200, 1050, -3150));
            game.factory.makeWorld_Metal_3x3x3(new Vector3(1200, 1050, -2550));
            game.factory.makeWorld_Metal_3x3x3(new Vector3(1200, 1350, -3150));
            game.factory.makeWorld_Metal_3x3x3(new Vector3(1200, 1350, -2550));
            game.factory.makeWorld_Metal_3x3x3(new Vector3(1200, 1650, -3150));
            game.factory.makeWorld_Metal_3x3x3(new Vector3(1200, 1650, -2550));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(1500, 1050, -2850));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(1500, 1350, -2850));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(1500, 1650, -2850));

            // Both launchers sit in the shaft between those walls. The first is low (y 1050)
            // beside the z -2550 wall, and the second is high (y 1650) beside the z -3150 wall.
            // Their trailing numbers go to the factory as given.
            game.factory.makeLauncher_Forward_100(new Vector3(1200, 1050, -2650), 4, 4500, 500);
            game.factory.makeLauncher_Back_100(new Vector3(1200, 1650, -3050), 4, 4500, 500);

            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(1500, 1650, -3150));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(1500, 1650, -2550));

            // A path of long pieces runs east from x 1850 to x 2400. It turns back along Z from
            // -2600 to -1550, then heads west to the 1x1x1 at x 1600.
            game.factory.makeWorld_Metal_4x1x1(new Vector3(1850, 1750, -2850));
            game.factory.makeWorld_Metal_4x1x1(new Vector3(2250, 1750, -2850));
            game.factory.makeWorld_Metal_1x1x4(new Vector3(2400, 1750, -2600));
            game.factory.makeWorld_Metal_1x1x4(new Vector3(2400, 1750, -2200));
            game.factory.makeWorld_Metal_4x1x1(new Vector3(2150, 1750, -2050));
            game.factory.makeWorld_Metal_1x1x4(new Vector3(2000, 1750, -1800));
            game.factory.makeWorld_Metal_4x1x1(new Vector3(1850, 1750, -1550));

            game.factory.makeWorld_Metal_1x1x1(new Vector3(1600, 1750, -1550));
            
            game.factory.makeWorld_Metal_3x3x3(new Vector3(2000, 1800, -3550));
            game.factory.makeWorld_Metal_3x3x3(new Vector3(2300, 1800, -3550));
            game.factory.makeWorld_Metal_3x3x3(new Vector3(2000, 2100, -3550));
            game.factory.makeWorld_Metal_3x3x3(new Vector3(2300, 2100, -3550));
            
            // Centred between the four blocks above, at x 2150 and y 1950, just in front of them
            // in Z.
            game.factory.makeLauncher_Back_200(new Vector3(2150, 1950, -3400), 4, 5000, 2400);
            
            game.factory.makeWorld_Metal_3x3x3(new Vector3(2000, 1700, -1150));
            game.factory.makeWorld_Metal_3x3x3(new Vector3(2300, 1700, -1150));
            game.factory.makeWorld_Metal_3x3x3(new Vector3(2000, 2000, -1150));
            game.factory.makeWorld_Metal_3x3x3(new Vector3(2300, 2000, -1150));

            // The walkway continues west at y 1750 from the 1x1x1 at x 1600, then rises to y 1850
            // at x 800.
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(1450, 1750, -1550));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(1150, 1750, -1550));
            
            game.factory.makeWorld_Metal_4x1x1(new Vector3(800,1850,-1550));
            game.factory.makeWorld_Metal_1x1x4(new Vector3(650,1850,-1300));
            game.factory.makeWorld_Metal_1x1x4(new Vector3(650,1850,-900));
            
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(650,1850,-550));
            
            // Six platforms in two layers (y 2150, 2450) over x 650/950 and z -550/-250. The (650,
            // -550) corner is left open in both layers, above the platform at y 1850.
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(950,2450,-550));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(650,2450,-250));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(950,2150,-550));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(650,2150,-250));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(950,2450,-250));
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(950,2150,-250));

            // Placed 150 above the platform at (950, 2450, -250), the highest platform in the
            // level.
            game.factory.makeEndZone_2x2x2(new Vector3(950, 2600, -250));

            game.Skybox = new Skybox("Skyboxes/space", game.levelContent);
            

            // Called last, after every bomb, object, launcher, end zone and the skybox above are
            // in place.
            base.populateLevel();
        }
    }
}

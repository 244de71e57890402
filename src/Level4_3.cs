/*
 * Lays out one lava level. The constructor sets the spawn point, a red rim light and the music
 * track. populateLevel then creates every lava surface, rock, lava-metal step, moving block and
 * the end zone through game.factory at fixed coordinates, sets the lava skybox and calls
 * base.populateLevel last. The groups run in route order, from the start rock at the origin to the
 * end zone at X 3500, Z -400.
 */
using Microsoft.Xna.Framework;
namespace _3D_Platformer {
    public class Level4_3 : Level {

        public Level4_3(Game1 game) : base(game) {
            // The spawn point is 250 above the start rock's position and 100 further along +Z.
            startPosition = new Vector3( 0, 250, 100 );
            RimLightColour = Color.Red;
            levelMusic = "m_lava";
        }

        public override void populateLevel() {
            //fire surface
            game.factory.makeWorld_LavaSurface_5000x50x5000_Moving( new Vector3( 0, -300, 0 ), new Vector3( 0, 1800, 0 ), Vector3.Zero, Vector3.Zero, 1.25f, 0 );
            game.factory.makeWorld_LavaSurface_5000x50x5000_Moving( new Vector3( 0, -300, -5000 ), new Vector3( 0, 1800, -5000 ), Vector3.Zero, Vector3.Zero, 1.25f, 0 );
            game.factory.makeWorld_LavaSurface_5000x50x5000_Moving( new Vector3( 5000, -300, 0 ), new Vector3( 5000, 1800, 0 ), Vector3.Zero, Vector3.Zero, 1.25f, 0 );
            game.factory.makeWorld_LavaSurface_5000x50x5000_Moving( new Vector3( 5000, -300, -5000 ), new Vector3( 5000, 1800, -5000 ), Vector3.Zero, Vector3.Zero, 1.25f, 0 );

            //start
            game.factory.makeWorld_Rock_4x4x4( new Vector3( 0, 0, 0 ) );
            //way
            game.factory.makeWorld_Rock_2x2x3( new Vector3( 0, 200, -350 ) );
            game.factory.makeWorld_Rock_2x2x3( new Vector3( 0, 300, -650 ) );
            // This lift's two positions differ by 300 in Y, from 350 to 650, and the next rock, at
            // X 300, sits at Y 600; the second lift below repeats the same spacing, from 750 to
            // 1050, at X 900.
            game.factory.makeWorld_Block_3x1x3_Moving( new Vector3( 0, 350, -950 ), new Vector3( 0, 650, -950 ), Vector3.Zero, Vector3.Zero, true, 3, 750, true );
            game.factory.makeWorld_Rock_3x2x2( new Vector3( 300, 600, -950 ) );
            game.factory.makeWorld_Rock_3x2x2( new Vector3( 600, 700, -950 ) );
            game.factory.makeWorld_Block_3x1x3_Moving( new Vector3( 900, 750, -950 ), new Vector3( 900, 1050, -950 ), Vector3.Zero, Vector3.Zero, true, 3, 750, true );

            //top thing
            game.factory.makeWorld_Rock_2x2x3( new Vector3( 900, 1000, -1250 ) );
            game.factory.makeWorld_Rock_2x2x3( new Vector3( 900, 1100, -1550 ) );
            game.factory.makeWorld_Rock_4x4x4( new Vector3( 900, 1100, -1900 ) );

            //lava steppes
            game.factory.makeWorld_LavaMetal_2x2x2( new Vector3( 500, 1200, -1900 ) );
            game.factory.makeWorld_LavaMetal_2x2x2( new Vector3( 200, 1250, -1900 ) );
            game.factory.makeWorld_LavaMetal_2x2x2( new Vector3( -100, 1300, -1900 ) );

            //new rock thing
            game.factory.makeWorld_Rock_4x4x8( new Vector3( -500, 1200, -2200 ) );
            game.factory.makeWorld_Rock_3x4x3( new Vector3( -500, 1400, -2400 ) );
            game.factory.makeWorld_Rock_2x2x2( new Vector3( -500, 1400, -2200 ) );

            //seisaw to get back on track
            game.factory.makeWorld_Block_3x1x3_Moving( new Vector3( -500, 1550, -2700 ), new Vector3( 200, 1550, -2700 ), Vector3.Zero, Vector3.Zero, false, 5, 500, true );
            game.factory.makeWorld_Block_3x1x3_Moving( new Vector3( 500, 1550, -3400 ), new Vector3( 500, 1550, -2700 ), Vector3.Zero, Vector3.Zero, false, 5, 500, true );

            game.factory.makeWorld_Rock_4x4x4( new Vector3( 500, 1400, -3750 ) );
            game.factory.makeWorld_Rock_4x4x4( new Vector3( 500, 1800, -4150 ) );

            game.factory.makeWorld_Block_2x2x2_Moving( new Vector3( 500, 1600, -3850 ), new Vector3( 500, 1900, -3850 ), Vector3.Zero, Vector3.Zero, false, 4, 400, true );
            game.factory.makeWorld_Block_2x2x2_Moving( new Vector3( 500, 1600, -4450 ), new Vector3( 500, 1900, -4450 ), Vector3.Zero, Vector3.Zero, false, 4, 400, true );

            game.factory.makeWorld_Rock_4x4x4( new Vector3( 500, 1400, -4500 ) );
            game.factory.makeWorld_Rock_4x2x2( new Vector3( 900, 1400, -4500 ) );
            game.factory.makeWorld_Rock_4x4x4( new Vector3( 1300, 1300, -4500 ) );

            //rock lava steps
            game.factory.makeWorld_LavaMetal_2x2x2( new Vector3( 1700, 1300, -4500 ) );
            game.factory.makeWorld_LavaMetal_2x2x2( new Vector3( 2000, 1200, -4500 ) );
            game.factory.makeWorld_LavaMetal_2x2x2( new Vector3( 2300, 1100, -4500 ) );

            game.factory.makeWorld_Rock_4x4x4( new Vector3( 2700, 1000, -4500 ) );

            game.factory.makeWorld_Rock_2x2x2( new Vector3( 2700, 900, -4300 ) );
            game.factory.makeWorld_Rock_4x4x8( new Vector3( 2700, 600, -4300 ) );

            //escape lava
            game.factory.makeWorld_Block_2x2x2_Moving( new Vector3( 2400, 700, -3700 ), new Vector3( 3000, 700, -3700 ), Vector3.Zero, Vector3.Zero, false, 5, 500, true );
            game.factory.makeWorld_Block_2x2x2_Moving( new Vector3( 3000, 700, -3400 ), new Vector3( 2400, 700, -3400 ), Vector3.Zero, Vector3.Zero, false, 5, 500, true );
            game.factory.makeWorld_Block_2x2x2_Moving( new Vector3( 2400, 700, -3100 ), new Vector3( 3000, 700, -3100 ), Vector3.Zero, Vector3.Zero, false, 5, 500, true );

            //lava and rock right at the end
            game.factory.makeWorld_Rock_4x4x4( new Vector3( 2700, 600, -2700 ) );
            game.factory.makeWorld_LavaMetal_2x1x4( new Vector3( 2700, 700, -2200 ) );
            game.factory.makeWorld_LavaMetal_2x1x2( new Vector3( 2700, 600, -1800 ) );
            game.factory.makeWorld_LavaMetal_4x1x2( new Vector3( 3100, 600, -1800 ) );
            game.factory.makeWorld_LavaMetal_2x1x2( new Vector3( 3500, 500, -1800 ) );

            //lavaToEnd
            game.factory.makeWorld_LavaMetal_2x1x4( new Vector3( 3500, 500, -1400 ) );
            game.factory.makeWorld_LavaMetal_2x1x4( new Vector3( 3500, 400, -900 ) );

            //end 
            game.factory.makeWorld_Rock_4x4x4( new Vector3( 3500, 200, -400 ) );
            game.factory.makeEndZone_2x2x2( new Vector3( 3500, 420, -400 ) );

            // The skybox is set before the base call, so it already exists when that step runs.
            game.Skybox = new Skybox( "Skyboxes/lava", game.levelContent );
            base.populateLevel();
        }
    }
}

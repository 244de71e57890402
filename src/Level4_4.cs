/*
 * Lays out a second lava level in the same way. The constructor sets the spawn point, a red rim
 * light and the music track, and populateLevel places rocks, lava blocks and moving blocks through
 * game.factory at fixed coordinates, then sets the lava skybox and calls base.populateLevel last.
 * The route heads along -Z, then along +X at Z -2000, climbs at X 4550, runs back along -X at
 * greater height and ends at Z 2700.
 */
using Microsoft.Xna.Framework;

namespace _3D_Platformer {
    public class Level4_4 : Level {

        public Level4_4(Game1 game) : base(game) {
            // The spawn point is 250 straight above the start rock's position.
            startPosition = new Vector3( 0, 250, 0 );
            RimLightColour = Color.Red;
            levelMusic = "m_lava";
        }

        public override void populateLevel() {
            //start
            game.factory.makeWorld_Rock_4x4x4( new Vector3( 0, 0, 0 ) );

            //way
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 0, 150, -300 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 0, 150, -500 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( -100, 150, -700 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( -200, 150, -900 ) );
            // The lava blocks at Z -1100 and -1500 sit 50 lower than the surrounding rocks (Y 100
            // against 150) and take rock slots in a row spaced 200 apart in Z.
            game.factory.makeWorld_Lava_2x2x2( new Vector3( -200, 100, -1100 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( -200, 150, -1300 ) );
            game.factory.makeWorld_Lava_2x2x2( new Vector3( -200, 100, -1500 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( -200, 150, -1700 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( -100, 150, -1900 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 100, 150, -2000 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 300, 150, -2000 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 500, 150, -2000 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 700, 150, -2000 ) );
            game.factory.makeWorld_Lava_8x4x4( new Vector3( 1100, 250, -2400 ) );
            // This block shares the lava's X 1100 and sits 100 lower in Y. Its positions differ
            // only in Z, and the first (-2290) is nearer the lava at Z -2400.
            game.factory.makeWorld_Block_4x2x2_Moving( new Vector3( 1100, 150, -2290 ), new Vector3( 1100, 150, -2100 ), Vector3.Zero, Vector3.Zero, false, 3, 1000, true );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 1500, 150, -2000 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 1700, 250, -2000 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 1900, 350, -2000 ) );
            game.factory.makeWorld_Lava_4x4x4( new Vector3( 2300, 200, -2000 ) );
            game.factory.makeWorld_Lava_4x4x4( new Vector3( 2700, 200, -2000 ) );
            game.factory.makeWorld_Lava_4x4x4( new Vector3( 3100, 200, -2000 ) );
            // The three columns sit at the same X and Z as the three lava blocks, 400 apart. The
            // middle one lists its Y positions in reverse (300 to 0) while the outer two go from 0
            // to 300, with all other arguments equal.
            game.factory.makeWorld_Block_2x6x2_Moving( new Vector3( 2300, 0, -2000 ), new Vector3( 2300, 300, -2000 ), Vector3.Zero, Vector3.Zero, false, 3, 750, true );
            game.factory.makeWorld_Block_2x6x2_Moving( new Vector3( 2700, 300, -2000 ), new Vector3( 2700, 0, -2000 ), Vector3.Zero, Vector3.Zero, false, 3, 750, true );
            game.factory.makeWorld_Block_2x6x2_Moving( new Vector3( 3100, 0, -2000 ), new Vector3( 3100, 300, -2000 ), Vector3.Zero, Vector3.Zero, false, 3, 750, true );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 3500, 350, -2000 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 3700, 350, -2000 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 3900, 350, -2000 ) );
            game.factory.makeWorld_Rock_8x4x4( new Vector3( 4300, 200, -2000 ) );

            //up
            game.factory.makeWorld_Lava_3x3x3( new Vector3( 4550, 550, -2350 ) );
            game.factory.makeWorld_Lava_3x3x3( new Vector3( 4550, 550, -1650 ) );
            game.factory.makeWorld_Lava_3x3x3( new Vector3( 4550, 850, -2350 ) );
            game.factory.makeWorld_Lava_3x3x3( new Vector3( 4550, 850, -1650 ) );

            game.factory.makeWorld_Rock_3x4x3( new Vector3( 4550, 1200, -2300 ) );
            game.factory.makeWorld_Rock_3x4x3( new Vector3( 4550, 1200, -1700 ) );

            // These columns move only 100 in Z, each toward its lava column's Z: -2250 to -2350
            // and -1750 to -1650.
            game.factory.makeWorld_Block_2x6x2_Moving( new Vector3( 4550, 700, -2250 ), new Vector3( 4550, 700, -2350 ), Vector3.Zero, Vector3.Zero, false, 3, 2000, true );
            game.factory.makeWorld_Block_2x6x2_Moving( new Vector3( 4550, 700, -1750 ), new Vector3( 4550, 700, -1650 ), Vector3.Zero, Vector3.Zero, false, 3, 2000, true );

            // Five small rocks at Y 1350 lead from X 4600 to X 4100, turning from +Z to -X.
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 4600, 1350, -1450 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 4600, 1350, -1250 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 4500, 1350, -1050 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 4300, 1350, -950 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 4100, 1350, -950 ) );

            game.factory.makeWorld_Lava_8x4x4( new Vector3( 3500, 1200, -1250 ) );
            game.factory.makeWorld_Lava_8x4x4( new Vector3( 2700, 1200, -1250 ) );

            // The moving blocks here shift 200 in Z at Y 1275, 100 below the rocks at Y 1375
            // beside them.
            game.factory.makeWorld_Block_4x2x2_Moving( new Vector3( 3600, 1275, -950 ), new Vector3( 3600, 1275, -1150 ), Vector3.Zero, Vector3.Zero, false, 3, 1500, true );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 3500, 1375, -1250 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 3300, 1375, -1250 ) );

            game.factory.makeWorld_Block_4x2x2_Moving( new Vector3( 3200, 1275, -1550 ), new Vector3( 3200, 1275, -1350 ), Vector3.Zero, Vector3.Zero, false, 3, 1500, true );
            game.factory.makeWorld_Block_4x2x2_Moving( new Vector3( 2800, 1275, -1550 ), new Vector3( 2800, 1275, -1350 ), Vector3.Zero, Vector3.Zero, false, 3, 1500, true );

            game.factory.makeWorld_Rock_2x1x2( new Vector3( 2700, 1375, -1250 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 2500, 1375, -1250 ) );

            // From here the rocks rise to Y 1400 and turn from -X to +Z, with one lava block at Z
            // -550 set 50 lower.
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 2200, 1400, -1250 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 2000, 1400, -1250 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 1800, 1400, -1150 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 1700, 1400, -950 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 1700, 1400, -750 ) );

            game.factory.makeWorld_Lava_2x2x2( new Vector3( 1700, 1350, -550 ) );

            game.factory.makeWorld_Rock_2x1x2( new Vector3( 1700, 1400, -350 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 1700, 1400, -150 ) );

            // Each lava pair is 800 apart in Z. The three blocks beside each pair alternate 2x2x4
            // and 4x2x2 shapes, sit 300 apart in Z and all move 200 along X.
            game.factory.makeWorld_Lava_4x4x8( new Vector3( 2100, 1550, 350 ) );
            game.factory.makeWorld_Lava_4x4x8( new Vector3( 2100, 1550, 1150 ) );

            game.factory.makeWorld_Block_2x2x4_Moving( new Vector3( 1800, 1450, 250 ), new Vector3( 2000, 1450, 250 ), Vector3.Zero, Vector3.Zero, false, 4, 1000, true );
            game.factory.makeWorld_Block_4x2x2_Moving( new Vector3( 1800, 1450, 550 ), new Vector3( 2000, 1450, 550 ), Vector3.Zero, Vector3.Zero, false, 4, 1000, true );
            game.factory.makeWorld_Block_2x2x4_Moving( new Vector3( 1800, 1450, 850 ), new Vector3( 2000, 1450, 850 ), Vector3.Zero, Vector3.Zero, false, 4, 1000, true );

            game.factory.makeWorld_Lava_4x4x8( new Vector3( 1300, 1550, 1550 ) );
            game.factory.makeWorld_Lava_4x4x8( new Vector3( 1300, 1550, 2350 ) );

            game.factory.makeWorld_Block_2x2x4_Moving( new Vector3( 1400, 1450, 1450 ), new Vector3( 1600, 1450, 1450 ), Vector3.Zero, Vector3.Zero, false, 4, 1000, true );
            game.factory.makeWorld_Block_4x2x2_Moving( new Vector3( 1400, 1450, 1750 ), new Vector3( 1600, 1450, 1750 ), Vector3.Zero, Vector3.Zero, false, 4, 1000, true );
            game.factory.makeWorld_Block_2x2x4_Moving( new Vector3( 1400, 1450, 2050 ), new Vector3( 1600, 1450, 2050 ), Vector3.Zero, Vector3.Zero, false, 4, 1000, true );

            game.factory.makeWorld_Rock_2x1x2( new Vector3( 1850, 1500, 2250 ) );
            game.factory.makeWorld_Rock_2x1x2( new Vector3( 1950, 1500, 2450 ) );
            // This last rock at Y 1350 carries the end zone at the same X and Z, 220 higher.
            game.factory.makeWorld_Rock_3x4x3( new Vector3( 1950, 1350, 2700 ) );


            //end
            game.factory.makeEndZone_2x2x2( new Vector3( 1950, 1570, 2700 ) );

            game.Skybox = new Skybox( "Skyboxes/lava", game.levelContent );
            base.populateLevel();
        }
    }
}

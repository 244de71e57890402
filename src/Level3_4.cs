/*
 * Builds a snow level through the shared factory, following the same sequence as Level2_2. The
 * constructor records the start position, the rim light colour and a music key. populateLevel
 * places pieces at fixed coordinates, assigns a snow skybox from game.levelContent, and calls the
 * base populateLevel last. The course climbs from Y 0 to Y 4400 using stacks of moving blocks,
 * every one of which passes false for both boolean arguments and 3.0f for the float.
 */
using Microsoft.Xna.Framework;

namespace _3D_Platformer
{
    public class Level3_4 : Level
    {
        public Level3_4(Game1 game)
            : base(game)
        {
            // The start is 200 above and 300 toward +Z from the first snow piece at the origin.
            startPosition = new Vector3(0, 200, 300);

            RimLightColour = Color.LightBlue;

            levelMusic = "m_snow";
        }

        #region Initialization

        public override void populateLevel()
        {
            // Snow pieces carry only two size numbers in their names, unlike the three-number ice
            // and block pieces.
            game.factory.makeWorld_Snow_4x8(new Vector3(0, 0, 0));
            game.factory.makeWorld_Snow_8x4(new Vector3(0, 0, -600));

            // Three pairs of ice blocks sit at X ±250, Z -700, stacked at Y 300, 500 and 700, each
            // 200 apart.
            game.factory.makeWorld_Ice_2x2x2(new Vector3(-250, 300, -700));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(250, 300, -700));

            game.factory.makeWorld_Ice_2x2x2(new Vector3(-250, 500, -700));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(250, 500, -700));

            game.factory.makeWorld_Ice_2x2x2(new Vector3(-250, 700, -700));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(250, 700, -700));

            game.factory.makeWorld_Snow_4x4(new Vector3(0, 200, -1000));
            game.factory.makeWorld_Snow_4x4(new Vector3(0, 600, -1000));

            game.factory.makeWorld_Snow_2x2(new Vector3(90, 700, -1200));
            game.factory.makeWorld_Snow_4x2(new Vector3(0, 800, -1300));

            // The ice runs along Z first (the 2x2x4 at Z -1600), then along X at Z -1900 in steps
            // of 300, from X 0 to 600.
            game.factory.makeWorld_Ice_2x2x4(new Vector3(0, 900, -1600));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(0, 900, -1900));
            game.factory.makeWorld_Ice_4x2x2(new Vector3(300, 900, -1900));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(600, 900, -1900));

            game.factory.makeWorld_Snow_8x4(new Vector3(1100, 900, -1900));
            game.factory.makeWorld_Snow_4x4(new Vector3(1300, 1300, -2300));
            game.factory.makeWorld_Snow_4x4(new Vector3(1300, 1700, -2300));

            // These two blocks share X and Z and start 200 apart in Y (1200 and 1400). Each moves
            // 600 up, so they keep that 200 spacing at both ends. The last int here is 750.
            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(1300, 1200, -1650), new Vector3(1300, 1800, -1650), Vector3.Zero, Vector3.Zero, false, 3.0f, 750, false);
            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(1300, 1400, -1650), new Vector3(1300, 2000, -1650), Vector3.Zero, Vector3.Zero, false, 3.0f, 750, false);

            // The ice steps go 300 along X to 2300, then turn and go 300 along +Z, all at Y 1850.
            game.factory.makeWorld_Ice_2x1x2(new Vector3(1700, 1850, -2400));
            game.factory.makeWorld_Ice_2x1x2(new Vector3(2000, 1850, -2400));
            game.factory.makeWorld_Ice_2x1x2(new Vector3(2300, 1850, -2300));
            game.factory.makeWorld_Ice_2x1x2(new Vector3(2400, 1850, -2000));
            game.factory.makeWorld_Ice_2x1x2(new Vector3(2400, 1850, -1700));

            game.factory.makeWorld_Snow_4x8(new Vector3(2400, 1800, -1100));
            game.factory.makeWorld_Snow_8x4(new Vector3(2400, 2200, -500));
            game.factory.makeWorld_Snow_8x4(new Vector3(2400, 2600, -500));

            // This repeats the paired arrangement at X 2150 and X 2650, either side of the snow at
            // X 2400, and each block here travels 700 in Y.
            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(2150, 2100, -800), new Vector3(2150, 2800, -800), Vector3.Zero, Vector3.Zero, false, 3.0f, 750, false);
            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(2150, 2300, -800), new Vector3(2150, 3000, -800), Vector3.Zero, Vector3.Zero, false, 3.0f, 750, false);

            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(2650, 2100, -800), new Vector3(2650, 2800, -800), Vector3.Zero, Vector3.Zero, false, 3.0f, 750, false);
            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(2650, 2300, -800), new Vector3(2650, 3000, -800), Vector3.Zero, Vector3.Zero, false, 3.0f, 750, false);

            // The ice rises from Y 2850 to 3250 while Z steps by 300 from -100 to 1100. The rows
            // alternate between a centre piece at X 2400 and pairs on either side of it.
            game.factory.makeWorld_Ice_2x1x2(new Vector3(2400, 2850, -100));
            game.factory.makeWorld_Ice_4x2x2(new Vector3(2200, 2900, 200));
            game.factory.makeWorld_Ice_4x2x2(new Vector3(2600, 2900, 200));
            game.factory.makeWorld_Ice_2x1x2(new Vector3(2100, 3050, 500));
            game.factory.makeWorld_Ice_2x1x2(new Vector3(2700, 3050, 500));
            game.factory.makeWorld_Ice_4x2x2(new Vector3(2200, 3100, 800));
            game.factory.makeWorld_Ice_4x2x2(new Vector3(2600, 3100, 800));
            game.factory.makeWorld_Ice_2x1x2(new Vector3(2400, 3250, 1100));

            game.factory.makeWorld_Snow_4x4(new Vector3(2400, 3200, 1500));
            game.factory.makeWorld_Snow_2x2(new Vector3(2200, 3300, 1500));
            game.factory.makeWorld_Snow_8x4(new Vector3(1800, 3400, 1500));
            game.factory.makeWorld_Snow_4x4(new Vector3(1200, 3800, 1500));
            game.factory.makeWorld_Snow_4x4(new Vector3(1200, 4200, 1500));

            // Eight blocks sit in four layers, 200 apart in Y from 3700 to 4300. In each layer one
            // block moves from Z 1100 to 1250 and the other from 1900 to 1750, each 150 toward Z
            // 1500, so their end points stay 500 apart. These pass 4000 as the int instead of the
            // 750 used by the vertical blocks.
            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(1500, 3700, 1100), new Vector3(1500, 3700, 1250), Vector3.Zero, Vector3.Zero, false, 3.0f, 4000, false);
            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(1500, 3700, 1900), new Vector3(1500, 3700, 1750), Vector3.Zero, Vector3.Zero, false, 3.0f, 4000, false);
            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(1500, 3900, 1100), new Vector3(1500, 3900, 1250), Vector3.Zero, Vector3.Zero, false, 3.0f, 4000, false);
            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(1500, 3900, 1900), new Vector3(1500, 3900, 1750), Vector3.Zero, Vector3.Zero, false, 3.0f, 4000, false);
            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(1500, 4100, 1100), new Vector3(1500, 4100, 1250), Vector3.Zero, Vector3.Zero, false, 3.0f, 4000, false);
            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(1500, 4100, 1900), new Vector3(1500, 4100, 1750), Vector3.Zero, Vector3.Zero, false, 3.0f, 4000, false);
            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(1500, 4300, 1100), new Vector3(1500, 4300, 1250), Vector3.Zero, Vector3.Zero, false, 3.0f, 4000, false);
            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(1500, 4300, 1900), new Vector3(1500, 4300, 1750), Vector3.Zero, Vector3.Zero, false, 3.0f, 4000, false);

            game.factory.makeWorld_Snow_4x2(new Vector3(800, 4300, 1500));
            game.factory.makeWorld_Snow_4x4(new Vector3(400, 4400, 1500));

            // The end zone sits 220 above the last snow piece, at the same X and Z.
            game.factory.makeEndZone_2x2x2(new Vector3(400, 4620, 1500));

            // As in Level2_2, the skybox is set before the base call.
            game.Skybox = new Skybox("Skyboxes/snow", game.levelContent);

            // This runs once all pieces and the skybox are in place.
            base.populateLevel();
        }
        #endregion
    }
}

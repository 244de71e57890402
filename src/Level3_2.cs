/*
 * Builds a snow level: the constructor sets the spawn point, rim light colour and music key, and
 * populateLevel has the game's factory place snow platforms, moving blocks, two bombs and an end
 * zone. The course runs from the origin out toward negative Z near -5500, then back toward
 * negative X. It sets the snow skybox before handing off to the base class. Positions are world
 * coordinates with Y as height.
 */
using Microsoft.Xna.Framework;

namespace _3D_Platformer
{
    public class Level3_2 : Level
    {
        public Level3_2(Game1 game)
            : base(game)
        {
            // Spawns 250 units above the start platform at the origin, so the player drops onto
            // it.
            startPosition = new Vector3(0, 250, 0);
            RimLightColour = Color.LightBlue;

            levelMusic = "m_snow";
        }

        public override void populateLevel()
        {
            // Start platform
            game.factory.makeWorld_Snow_4x4(new Vector3(0, 0, 0));

            // Bridge - First Platform
            game.factory.makeWorld_Snow_2x6(new Vector3(0, 0, -500));

            // Bridge - Connections
            game.factory.makeWorld_Snow_6x2(new Vector3(100, 0, -900));
            // These two connectors share y 0 and z -900 and sit 600 apart in X.
            game.factory.makeWorld_Snow_6x2(new Vector3(700, 0, -900));

            // Main platform
            game.factory.makeWorld_Snow_8x4(new Vector3(1900, 500, -900));
            // The two main platforms share X and Z and differ only in height, 100 and 500, so one
            // sits 400 above the other.
            game.factory.makeWorld_Snow_8x4(new Vector3(1900, 100, -900));

            // Left bridge platform
            game.factory.makeWorld_Snow_4x4(new Vector3(-700, 400, -900));

            // Left bridge path
            game.factory.makeWorld_Block_2x1x2_Moving_wOffset(new Vector3(1700, 250, -900), new Vector3(-700, 250, -900), Vector3.Zero, Vector3.Zero, 6.0f, 0.0f, 0, true);
            // Each left-bridge block moves between x 1700 and x -700. The four blocks differ only
            // in size, height (250, 300, 450, 500) and the integer argument, which climbs 0, 1600,
            // 3200, 4800.
            game.factory.makeWorld_Block_4x2x2_Moving_wOffset(new Vector3(1700, 300, -900), new Vector3(-700, 300, -900), Vector3.Zero, Vector3.Zero, 6.0f, 0.0f, 1600, true);

            game.factory.makeWorld_Block_2x1x2_Moving_wOffset(new Vector3(1700, 450, -900), new Vector3(-700, 450, -900), Vector3.Zero, Vector3.Zero, 6.0f, 0.0f, 3200, true);
            game.factory.makeWorld_Block_4x2x2_Moving_wOffset(new Vector3(1700, 500, -900), new Vector3(-700, 500, -900), Vector3.Zero, Vector3.Zero, 6.0f, 0.0f, 4800, true);

            // Dual Path
            // Left platform
            game.factory.makeWorld_Block_2x1x2_Moving_wOffset(new Vector3(1700, 550, -2300), new Vector3(1700, 550, -900), Vector3.Zero, Vector3.Zero, 3.0f, 0.0f, 0, true);
            // Three blocks share the x 1700 column, one path and speed 3.0, and differ only in the
            // integer argument: 0, 1000, 2000.
            game.factory.makeWorld_Block_2x1x2_Moving_wOffset(new Vector3(1700, 550, -2300), new Vector3(1700, 550, -900), Vector3.Zero, Vector3.Zero, 3.0f, 0.0f, 1000, true);
            game.factory.makeWorld_Block_2x1x2_Moving_wOffset(new Vector3(1700, 550, -2300), new Vector3(1700, 550, -900), Vector3.Zero, Vector3.Zero, 3.0f, 0.0f, 2000, true);

            // Middle platform
            game.factory.makeWorld_Block_2x1x2_Moving_wOffset(new Vector3(1900, 550, -2300), new Vector3(1900, 550, -900), Vector3.Zero, Vector3.Zero, 3.0f, 0.0f, 2500, true);

            // Right platform
            game.factory.makeWorld_Block_2x1x2_Moving_wOffset(new Vector3(2100, 550, -2300), new Vector3(2100, 550, -900), Vector3.Zero, Vector3.Zero, 3.0f, 0.0f, 3000, true);
            // The right column at x 2100 repeats the left column's layout with integers 3000,
            // 4000, 5000.
            game.factory.makeWorld_Block_2x1x2_Moving_wOffset(new Vector3(2100, 550, -2300), new Vector3(2100, 550, -900), Vector3.Zero, Vector3.Zero, 3.0f, 0.0f, 4000, true);
            game.factory.makeWorld_Block_2x1x2_Moving_wOffset(new Vector3(2100, 550, -2300), new Vector3(2100, 550, -900), Vector3.Zero, Vector3.Zero, 3.0f, 0.0f, 5000, true);

            // These three join the earlier x 1900 block with integer 2500, making four in the
            // middle column (2500, 5000, 6000, 7000). The 5000 value also appears on the right
            // column.
            game.factory.makeWorld_Block_2x1x2_Moving_wOffset(new Vector3(1900, 550, -2300), new Vector3(1900, 550, -900), Vector3.Zero, Vector3.Zero, 3.0f, 0.0f, 5000, true);
            game.factory.makeWorld_Block_2x1x2_Moving_wOffset(new Vector3(1900, 550, -2300), new Vector3(1900, 550, -900), Vector3.Zero, Vector3.Zero, 3.0f, 0.0f, 6000, true);
            game.factory.makeWorld_Block_2x1x2_Moving_wOffset(new Vector3(1900, 550, -2300), new Vector3(1900, 550, -900), Vector3.Zero, Vector3.Zero, 3.0f, 0.0f, 7000, true);

            // Billboard platforms that you can only reach with the bow and continue on into the rest of the level (top platform)
            game.factory.makeWorld_Snow_8x4(new Vector3(1900, 500, -2400));
            // The second 8x4 platform is 300 higher and 400 further along negative Z than the
            // first.
            game.factory.makeWorld_Snow_8x4(new Vector3(1900, 800, -2800));

            game.factory.makeWorld_Snow_4x4(new Vector3(1710, 600, -2600));
            // Side steps sit either side of the 1900 centre line, at 1710 and 2090, and at
            // different heights.
            game.factory.makeWorld_Snow_4x4(new Vector3(2090, 700, -2500));

            // Side platforms that you can step onto the distant billboard path
            game.factory.makeWorld_Snow_2x6(new Vector3(2200, 800, -3300));
            // Each pair lies at x 1600 and 2200, 300 either side of x 1900, at height 800.
            game.factory.makeWorld_Snow_2x6(new Vector3(1600, 800, -3300));

            game.factory.makeWorld_Snow_2x6(new Vector3(2200, 800, -3900));
            game.factory.makeWorld_Snow_2x6(new Vector3(1600, 800, -3900));

            // Moving blocks
            game.factory.makeWorld_Block_4x4x4_Moving(new Vector3(1300, 1200, -3200), new Vector3(2500, 1200, -3200), Vector3.Zero, Vector3.Zero, false, 7.0f, 0, false);
            // These blocks use the variant without the offset integer. Each runs between x 1300
            // and x 2500 at height 1200, and its start and end alternate, so neighbouring rows
            // begin at opposite ends.
            game.factory.makeWorld_Block_4x4x4_Moving(new Vector3(2500, 1200, -3600), new Vector3(1300, 1200, -3600), Vector3.Zero, Vector3.Zero, false, 7.0f, 0, false);
            game.factory.makeWorld_Block_4x4x4_Moving(new Vector3(1300, 1200, -4000), new Vector3(2500, 1200, -4000), Vector3.Zero, Vector3.Zero, false, 7.0f, 0, false);

            // Path to bomb platform
            game.factory.makeWorld_Snow_8x4(new Vector3(1900, 800, -4400));

            // Each step along the path rises 100 and moves 400 further along negative Z.
            game.factory.makeWorld_Snow_2x6(new Vector3(1900, 900, -4800));

            game.factory.makeWorld_Snow_4x4(new Vector3(1900, 1000, -5200));

            // Moving platforms
            game.factory.makeWorld_Block_2x2x2_Moving_wOffset(new Vector3(1600, 1100, -5500), new Vector3(1600, 1100, -4900), Vector3.Zero, Vector3.Zero, 4.0f, 0.0f, 0, false);
            // Eight blocks step 200 apart in X, from 1600 down to 200. The integer rises by 200
            // per block, from 0 to 1400. All move between z -5500 and -4900, and this group passes
            // false as the last argument where the earlier groups passed true.
            game.factory.makeWorld_Block_2x2x2_Moving_wOffset(new Vector3(1400, 1100, -5500), new Vector3(1400, 1100, -4900), Vector3.Zero, Vector3.Zero, 4.0f, 0.0f, 200, false);
            game.factory.makeWorld_Block_2x2x2_Moving_wOffset(new Vector3(1200, 1100, -5500), new Vector3(1200, 1100, -4900), Vector3.Zero, Vector3.Zero, 4.0f, 0.0f, 400, false);
            game.factory.makeWorld_Block_2x2x2_Moving_wOffset(new Vector3(1000, 1100, -5500), new Vector3(1000, 1100, -4900), Vector3.Zero, Vector3.Zero, 4.0f, 0.0f, 600, false);
            game.factory.makeWorld_Block_2x2x2_Moving_wOffset(new Vector3(800, 1100, -5500), new Vector3(800, 1100, -4900), Vector3.Zero, Vector3.Zero, 4.0f, 0.0f, 800, false);
            game.factory.makeWorld_Block_2x2x2_Moving_wOffset(new Vector3(600, 1100, -5500), new Vector3(600, 1100, -4900), Vector3.Zero, Vector3.Zero, 4.0f, 0.0f, 1000, false);
            game.factory.makeWorld_Block_2x2x2_Moving_wOffset(new Vector3(400, 1100, -5500), new Vector3(400, 1100, -4900), Vector3.Zero, Vector3.Zero, 4.0f, 0.0f, 1200, false);
            game.factory.makeWorld_Block_2x2x2_Moving_wOffset(new Vector3(200, 1100, -5500), new Vector3(200, 1100, -4900), Vector3.Zero, Vector3.Zero, 4.0f, 0.0f, 1400, false);

            // Both bombs hang at height 1300, 200 above the moving blocks. Their z of -5200 is the
            // midpoint of those blocks' -5500 to -4900 run.
            game.factory.makeBombStatic_200(new Vector3(1200, 1300, -5200));
            game.factory.makeBombStatic_200(new Vector3(600, 1300, -5200));

            // Platform to end zone
            game.factory.makeWorld_Snow_4x4(new Vector3(-100, 1100, -5200));

            // End zone platform
            game.factory.makeWorld_Snow_4x4(new Vector3(-500, 1200, -5200));

            // The end zone shares X and Z with the platform below it and sits 220 higher.
            game.factory.makeEndZone_2x2x2(new Vector3(-500, 1420, -5200));

            // Loaded through game.levelContent, as with the other level assets here.
            game.Skybox = new Skybox("Skyboxes/snow", game.levelContent);

            // Runs last, after every object and the skybox exist.
            base.populateLevel();
        }
    }
}

/*
 * Defines one level: the constructor sets its spawn point, rim light colour and music cue, and
 * populateLevel has the shared EntityFactory build the course in sections. The course runs from a
 * start platform over bridges and launcher towers, up stacked blocks with moving platforms, then
 * across conveyors with bombs to the end zone. The skybox is loaded through levelContent, so
 * playLevel's Unload frees it with the rest of the level.
 */
using Microsoft.Xna.Framework;

namespace _3D_Platformer
{
    public class Level2_3 : Level
    {

        public Level2_3(Game1 game)
            : base(game)
        {
            // Spawn point, also used by resetLevel; it is 200 above the first platform, which sits
            // at y 0.
            startPosition = new Vector3(-250, 200, 200);
            RimLightColour = Color.LightBlue;

            // Cue name that switchGameState hands to setMusic when this level enters Playing.
            levelMusic = "m_space";


        }

        /// <summary>
        /// Entities are made in the order listed, with the skybox set and base.populateLevel run at
        /// the end.
        /// </summary>
        public override void populateLevel()
        {

        game.factory.queueBombs_200(10);

        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-250, 0, 150));

        // Three bridges 400 apart along -z at height 100 lead from the start toward the platform
        // pairs.
        game.factory.makeWorld_Metal_2x1x4(new Vector3(0, 100, 0));
        game.factory.makeWorld_Metal_2x1x4(new Vector3(0, 100, -400));
        game.factory.makeWorld_Metal_2x1x4(new Vector3(0, 100, -800));

        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-150, 100, -1200));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(150, 100, -1200));

        // A second pair of platforms 300 above the first pair, with the launcher placed between
        // the two heights.
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-150, 400, -1200));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(150, 400, -1200));

        game.factory.makeLauncher_Back_200(new Vector3(0, 250, -1050), 6, 6000, 1700);

        game.factory.makeWorld_Metal_4x1x2(new Vector3(300, 100, -950));
        
        // Its first two positions differ only in height, 500 and 100, at the same x and z.
        game.factory.makeWorld_Block_3x1x3_Moving(new Vector3(450, 500, -1200), new Vector3(450, 100, -1200), Vector3.Zero, Vector3.Zero, false, 4, 750, false);

        // ---- Next section


        game.factory.makeWorld_Metal_2x1x4(new Vector3(-200, 500, -1550));
        // The next bridges continue every 400 along -z at height 500.
        game.factory.makeWorld_Metal_2x1x4(new Vector3(-200, 500, -1950));
        game.factory.makeWorld_Metal_2x1x4(new Vector3(-200, 500, -2350));
        game.factory.makeWorld_Metal_2x1x4(new Vector3(-200, 500, -2750));

        //Launcher start
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(350, 500, -1800));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(350, 500, -2100));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(350, 500, -2400));

        

        // A second row 300 above the row at y 500, with the same x and z, so each platform has one
        // directly above it; the launcher sits between the rows at y 650.
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(350, 800, -1800));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(350, 800, -2100));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(350, 800, -2400));
        game.factory.makeLauncher_Left_200(new Vector3(200, 650, -1950), 6, 3000, 1000);

        // Next section
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-750, 500, -1900));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-750, 500, -2200));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-750, 500, -2500));

        // As in the previous section, a second row 300 higher, with the launcher between the rows
        // at y 650.
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-750, 800, -1900));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-750, 800, -2200));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-750, 800, -2500));
        game.factory.makeLauncher_Right_200(new Vector3(-600, 650, -2350), 6, 2500, 1000);

        // Pot-like drum set!
        game.factory.makeWorld_Metal_3x3x3(new Vector3(-200, 400, -3100));

        // Blocks stand in two columns at x -500 and 100, rising 300 per row; the row at 1300 has
        // only the block at x 100.
        game.factory.makeWorld_Metal_3x3x3(new Vector3(-500, 700, -3100));
        game.factory.makeWorld_Metal_3x3x3(new Vector3(100, 700, -3100));

        game.factory.makeWorld_Metal_3x3x3(new Vector3(-500, 1000, -3100));
        game.factory.makeWorld_Metal_3x3x3(new Vector3(100, 1000, -3100));

        game.factory.makeWorld_Metal_3x3x3(new Vector3(100, 1300, -3100));

        game.factory.makeWorld_Metal_3x3x3(new Vector3(-500, 1600, -3100));
        game.factory.makeWorld_Metal_3x3x3(new Vector3(100, 1600, -3100));
        // The moving platform travels at x -200, between the two columns, from 1000 to 1600.
        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(-200, 1000, -3100), new Vector3(-200, 1600, -3100), Vector3.Zero, Vector3.Zero, false, 5, 1000);

        // Four columns at x 100, 400, 700 and 1000, each with two moving platforms covering
        // 1300–1600 and 1900–2200; the columns at 100 and 700 list the lower height first, while
        // 400 and 1000 list the higher height first.
        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(100, 1300, -2800), new Vector3(100, 1600, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);
        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(100, 1900, -2800), new Vector3(100, 2200, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);

        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(400, 1600, -2800), new Vector3(400, 1300, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);
        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(400, 2200, -2800), new Vector3(400, 1900, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);

        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(700, 1300, -2800), new Vector3(700, 1600, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);
        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(700, 1900, -2800), new Vector3(700, 2200, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);

        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(1000, 1600, -2800), new Vector3(1000, 1300, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);
        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(1000, 2200, -2800), new Vector3(1000, 1900, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);

        // Two fixed blocks at height 1600 end the moving-platform climb.
        game.factory.makeWorld_Metal_3x3x3(new Vector3(1300, 1600, -2800));
        game.factory.makeWorld_Metal_3x3x3(new Vector3(1600, 1600, -2800));


        // Conveyors combined with a series of bombs.
        game.factory.makeWorld_Conveyor_3x1x3_Forward(new Vector3(2100, 1700, -3000));

        // Conveyors go in pairs 300 apart along -z, each pair 500 further along +x; a static bomb
        // sits 100 above the second conveyor of each pair.
        game.factory.makeWorld_Conveyor_3x1x3_Forward(new Vector3(2100, 1700, -3300));
        game.factory.makeBombStatic_200(new Vector3(2100, 1800, -3300));

        game.factory.makeWorld_Conveyor_3x1x3_Forward(new Vector3(2600, 1700, -3300));

        game.factory.makeWorld_Conveyor_3x1x3_Forward(new Vector3(2600, 1700, -3600));
        game.factory.makeBombStatic_200(new Vector3(2600, 1800, -3600));

        game.factory.makeWorld_Conveyor_3x1x3_Forward(new Vector3(3100, 1700, -3600));

        game.factory.makeWorld_Conveyor_3x1x3_Forward(new Vector3(3100, 1700, -3900));
        game.factory.makeBombStatic_200(new Vector3(3100, 1800, -3900));

        game.factory.makeWorld_Metal_3x3x3(new Vector3(3600, 1600, -3900));

        // The end zone sits 160 above the last metal block, at the same x and z.
        game.factory.makeEndZone_2x2x2(new Vector3(3600, 1760, -3900));

        




        //GFX
        game.Skybox = new Skybox("Skyboxes/space", game.levelContent);

            // Runs last, once every entity and the skybox are in place.
            base.populateLevel();

        }



        

    } // End Level2_3 class
}

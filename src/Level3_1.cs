/*
 * Builds the third snow level by placing pieces through the game's factory at fixed world
 * coordinates. The constructor sets the spawn point, rim light colour and music key before
 * anything is created. populateLevel then places the pieces section by section, following the
 * numbered comments, from the start area near the origin to the end zone at x -650. It sets the
 * snow skybox and finishes with the base Level step. Positions are absolute, so moving one section
 * means shifting every coordinate in it.
 */
using Microsoft.Xna.Framework;

namespace _3D_Platformer
{
    public class Level3_1 : Level
    {

        /// <summary>
        /// Sets only values inherited from Level; the level's pieces are not created until
        /// populateLevel is called.
        /// </summary>
        public Level3_1(Game1 game) : base(game)
        {
            // The player spawns 250 units up over the 10x6 snow piece placed at z 600, the first
            // piece built.
            startPosition = new Vector3(0, 250, 700);
            RimLightColour = Color.LightBlue;
            // Music is chosen by a string key, not by a loaded sound object.
            levelMusic = "m_snow";
        }
        #region Populate Level
        /// <summary>
        /// Every piece is created by a factory call on the shared game object, so this method adds
        /// to whatever the factory keeps. The base call at the end runs once all pieces and the
        /// skybox exist.
        /// </summary>
        public override void populateLevel()
        {

            //Start
            game.factory.makeWorld_Snow_10x6(new Vector3(0, 0, 600));
            game.factory.makeWorld_Snow_10x6(new Vector3(0, 0, 0));
            game.factory.makeWorld_Snow_4x4(new Vector3(-300, 100, -100));
            game.factory.makeWorld_Snow_2x2(new Vector3(-400, 400, -200));

            //1
            game.factory.makeWorld_Block_2x6x2_Moving(new Vector3(-200, 25, -220), new Vector3(-200, 300, -220), Vector3.Zero, Vector3.Zero, false, 4f, 500f, false);
            game.factory.makeWorld_Block_2x6x2_Moving(new Vector3(-400, 600, -220), new Vector3(-400, 325, -220), Vector3.Zero, Vector3.Zero, false, 4f, 500f, false);


            // Three fence pieces 200 apart in z, from 0 to 400, at x 475.
            game.factory.makeDeco_WoodFence_20x200(new Vector3(475, 220, 0));
            game.factory.makeDeco_WoodFence_20x200(new Vector3(475, 220, 200));
            game.factory.makeDeco_WoodFence_20x200(new Vector3(475, 220, 400));


            // Two fence pieces and a snowman at y 920 to 935, along the far edge at z -475.
            game.factory.makeDeco_WoodFence_200x20(new Vector3(0, 920, -475));
            game.factory.makeDeco_WoodFence_200x20(new Vector3(-200, 920, -475));
            game.factory.makeDeco_Snowman(new Vector3(-450, 935, -450));

            //2
            game.factory.makeWorld_Snow_6x2(new Vector3(-200, 700, -400));
            game.factory.makeWorld_Snow_6x2(new Vector3(-200, 300, -400));
            game.factory.makeWorld_Snow_4x2(new Vector3(100, 700, -200));
            game.factory.makeWorld_Snow_4x2(new Vector3(100, 300, -200));

            // The two clouds are 400 apart in x, matching their 400 width, so they touch end to
            // end at y 875.
            game.factory.makeWorld_Cloud_400x50x200(new Vector3(500, 875, -200));
            game.factory.makeWorld_Cloud_400x50x200(new Vector3(900, 875, -200));



            // Each of the three small blocks has the same x as one of the snow pieces at y 1000
            // and moves in z between -375 and -190. All three use the same speed and timing
            // values, 9f and 1000f.
            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(250, 1000, -375), new Vector3(250, 1000, -190), Vector3.Zero, Vector3.Zero, false, 9f, 1000f, false);

            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(550, 1000, -375), new Vector3(550, 1000, -190), Vector3.Zero, Vector3.Zero, false, 9f, 1000f, false);

            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(850, 1000, -375), new Vector3(850, 1000, -190), Vector3.Zero, Vector3.Zero, false, 9f, 1000f, false);


            game.factory.makeWorld_Snow_3x2(new Vector3(250, 1000, -400));
            game.factory.makeWorld_Snow_3x2(new Vector3(550, 1000, -400));
            game.factory.makeWorld_Snow_3x2(new Vector3(850, 1000, -400));
            // The upper row at y 1400 repeats the x values of the lower row at y 1000.
            game.factory.makeWorld_Snow_3x2(new Vector3(250, 1400, -400));
            game.factory.makeWorld_Snow_3x2(new Vector3(550, 1400, -400));
            game.factory.makeWorld_Snow_3x2(new Vector3(850, 1400, -400));

            //3
            game.factory.makeWorld_Snow_4x4(new Vector3(1300, 700, -200));
            game.factory.makeWorld_Snow_3x2(new Vector3(1650, 600, -300));
            game.factory.makeWorld_Snow_3x2(new Vector3(1650, 500, -100));
            game.factory.makeWorld_Snow_10x6(new Vector3(1800, 400, 0));

            //4
            game.factory.makeWorld_Snow_4x4(new Vector3(2500, 400, 0));

            //5
            game.factory.makeWorld_Block_2x6x2_Moving(new Vector3(2400, 600, 0), new Vector3(2400, 325, 0), Vector3.Zero, Vector3.Zero, false, 3f, 750f,false);

            game.factory.makeWorld_Ice_2x2x2(new Vector3(2600, 700, 0));

            game.factory.makeWorld_Ice_2x1x2(new Vector3(2600, 850, 0));

            
            


            // All eight phasing clouds get the same three timing values and flag. The path runs
            // along x from 2900 to 3500, then turns toward -z while y rises from 900 to 1000.
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(2900, 900, 0), 1500, 1500, 2000, true);
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(3100, 900, 0), 1500, 1500, 2000, true);
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(3300, 900, -100), 1500, 1500, 2000, true);
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(3500, 900, -200), 1500, 1500, 2000, true);
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(3500, 900, -400), 1500, 1500, 2000, true);
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(3500, 900, -600), 1500, 1500, 2000, true);
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(3500, 950, -900), 1500, 1500, 2000, true);
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(3500, 1000, -1200), 1500, 1500, 2000, true);


            //6
            game.factory.makeWorld_Snow_4x4(new Vector3(3500, 900, -1600));
            game.factory.makeWorld_Ice_2x1x2(new Vector3(3500, 1150, -1800));
            game.factory.makeWorld_Ice_2x2x4(new Vector3(3500, 1200, -2100));

            // The ice path heads back toward -x, and its y rises in steps from 1200 to 1500.
            game.factory.makeWorld_Ice_2x2x2(new Vector3(3300, 1200, -2300));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(3300, 1200, -2300));
            game.factory.makeWorld_Ice_4x2x2(new Vector3(3000, 1200, -2400));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(2700, 1200, -2400));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(2700, 1200, -2200));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(2500, 1200, -2400));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(2500, 1200, -2200));
            // A bomb is placed 250 above the 2x2x2 ice piece at (2500, 1200, -2400); the second
            // bomb is placed the same way over (1600, 1400, -1200).
            game.factory.makeBombStatic_100(new Vector3(2500, 1450, -2400));
            
            game.factory.makeWorld_Ice_2x2x4(new Vector3(2500, 1300, -1900));
            game.factory.makeWorld_Ice_2x2x4(new Vector3(2500, 1400, -1500));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(2400, 1400, -1200));
            game.factory.makeWorld_Ice_4x2x2(new Vector3(2100, 1400, -1200));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(1800, 1400, -1200));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(1800, 1400, -1000));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(1600, 1400, -1200));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(1600, 1400, -1000));
            game.factory.makeBombStatic_100(new Vector3(1600, 1650, -1200));
            game.factory.makeWorld_Ice_2x2x4(new Vector3(1600, 1500, -700));
            game.factory.makeWorld_Ice_2x2x2(new Vector3(1500, 1500, -400));
            game.factory.makeWorld_Ice_4x2x2(new Vector3(1200, 1500, -400));

            // Two small blocks cross the gap at y 1700 in opposite z directions: x 750 goes from
            // -800 to 0, and x -100 goes from 0 to -800. Their speeds (4f and 5f) and timing
            // values (250f and 400f) differ.
            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(750, 1700, -800), new Vector3(750, 1700, 0), Vector3.Zero, Vector3.Zero, false, 4f, 250f, false);

            game.factory.makeWorld_Block_2x2x2_Moving(new Vector3(-100, 1700, 0), new Vector3(-100, 1700, -800), Vector3.Zero, Vector3.Zero, false, 5f, 400f, false);
            game.factory.makeWorld_Bridge_6x2(new Vector3(-200, 1550, -400));

            game.factory.makeWorld_Snow_3x3(new Vector3(-650, 1500, -400));
            // The end zone is placed 220 above the final snow piece at y 1500, on the same x and
            // z.
            game.factory.makeEndZone_2x2x2(new Vector3(-650, 1720, -400));

            
            
            // The skybox is set before the base call, so it is already assigned when that step
            // runs.
            game.Skybox = new Skybox("Skyboxes/snow", game.levelContent);

            base.populateLevel();
            

        }
        #endregion
    }
}

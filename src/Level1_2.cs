/*
 * Builds the second grass level. The constructor sets the start point and music key. populateLevel
 * places fences, a tree, static grass platforms, bridges, clouds, moving blocks and the end zone
 * through game.factory, then sets the grass skybox and calls the base populateLevel last. The
 * route begins at Z 400 and passes through sections labelled falling, rising, long-distance and
 * multiple blocks. It ends back near Z -150, where the end zone stands on a platform at Y 1350.
 * Two moving-block factory methods are used with different argument lists, and neighbouring calls
 * of each repeat the same pattern.
 */
using Microsoft.Xna.Framework;  
using Microsoft.Xna.Framework.Graphics;  
  
namespace _3D_Platformer  
{  
    /// <summary>  
    /// - - - - Level 1.2 - - - -  
    /// </summary>  
    public class Level1_2 : Level  
    {  
        /// <summary>
        /// This uses the same start point and music key as Level1_1; only the placement in
        /// populateLevel differs.
        /// </summary>
        public Level1_2(Game1 game)  
            : base(game)  
        {  
            startPosition = new Vector3(0.0f, 250.0f, 400.0f);  
            levelMusic = "m_grass";  
        }  
  
        /// <summary>  
        /// populate this level with objects (models and special plot items)  
        /// </summary>  
        public override void populateLevel()  
        {  
            // decoration  
            game.factory.makeDeco_WoodFence_20x200(new Vector3(-475, 225, 0));  
            game.factory.makeDeco_WoodFence_20x200(new Vector3(-475, 225, -200));  
            game.factory.makeDeco_WoodFence_20x200(new Vector3(475, 225, 0));  
            game.factory.makeDeco_WoodFence_20x200(new Vector3(475, 225, -200));  
            game.factory.makeDeco_Tree_80x80(new Vector3(450, 300, 250));  
  
            // start platform  
            game.factory.makeWorld_Grass_2x2(new Vector3(0, 0, 400));  
  
            //Area 1 - Falling Blocks  
            game.factory.makeWorld_Grass_10x6(new Vector3(0, 0, 0));  
  
            // These two 8x4 platforms share X and Z and are stacked 400 apart on Y, at 500 and
            // 100.
            game.factory.makeWorld_Grass_8x4(new Vector3(0, 500, -500));  
  
            game.factory.makeWorld_Grass_8x4(new Vector3(0, 100, -500));  
  
            //bridge  
            game.factory.makeWorld_Bridge_2x6(new Vector3(0, 650, -1000));  
  
            //small rising blocks  
            game.factory.makeWorld_Block_2x1x2_Moving(new Vector3(0f, 250f, -300), new Vector3(-300f, 250f, -300), Vector3.Zero, Vector3.Zero, false, 6, 1000);  
            // The four blocks are 100 apart on Y at Z -300, and all start at X 0. The outer pair
            // travels 300 to either side with argument 6, and the inner pair travels 100 with
            // argument 2; both ratios give 50. These calls pass seven arguments, one fewer than in
            // Level1_1.
            game.factory.makeWorld_Block_2x1x2_Moving(new Vector3(0f, 350f, -300), new Vector3(-100f, 350f, -300), Vector3.Zero, Vector3.Zero, false, 2, 1000);  
            game.factory.makeWorld_Block_2x1x2_Moving(new Vector3(0f, 450f, -300), new Vector3(100f, 450f, -300), Vector3.Zero, Vector3.Zero, false, 2, 1000);  
            game.factory.makeWorld_Block_2x1x2_Moving(new Vector3(0f, 550f, -300), new Vector3(300f, 550f, -300), Vector3.Zero, Vector3.Zero, false, 6, 1000);  
  
            //Area 2 - Rising Blocks  
            game.factory.makeWorld_Grass_4x4(new Vector3(0, 600, -1500));  
  
            // The platforms climb 100 on Y per step, from 600 to 900, alternating between negative
            // and positive X.
            game.factory.makeWorld_Grass_3x3(new Vector3(-250, 700, -1550));  
  
            game.factory.makeWorld_Grass_4x4(new Vector3(-200, 800, -1900));  
  
            game.factory.makeWorld_Grass_3x3(new Vector3(150, 900, -1850));  
  
            //Area 3 - Long Distance Blocks  
            game.factory.makeWorld_Block_2x2x4_Moving_wOffset(new Vector3(410, 1000, -2650), new Vector3(410, 1000, -1150), Vector3.Zero, Vector3.Zero, 4, 0, 0, true);  
            // Each lane holds two blocks on the same 1500-long Z path, from -2650 to -1150. The
            // two blocks differ only in the seventh argument, 0 versus 3000.
            game.factory.makeWorld_Block_2x2x4_Moving_wOffset(new Vector3(410, 1000, -2650), new Vector3(410, 1000, -1150), Vector3.Zero, Vector3.Zero, 4, 0, 3000, true);  
  
            // The middle lane at X 700 swaps its start and end points, so it runs opposite to the
            // lanes at X 410 and 990, which lie 290 away on each side.
            game.factory.makeWorld_Block_2x2x4_Moving_wOffset(new Vector3(700, 1000, -1150), new Vector3(700, 1000, -2650), Vector3.Zero, Vector3.Zero, 4, 0, 0, true);  
            game.factory.makeWorld_Block_2x2x4_Moving_wOffset(new Vector3(700, 1000, -1150), new Vector3(700, 1000, -2650), Vector3.Zero, Vector3.Zero, 4, 0, 3000, true);  
  
            game.factory.makeWorld_Block_2x2x4_Moving_wOffset(new Vector3(990, 1000, -2650), new Vector3(990, 1000, -1150), Vector3.Zero, Vector3.Zero, 4, 0, 0, true);  
            game.factory.makeWorld_Block_2x2x4_Moving_wOffset(new Vector3(990, 1000, -2650), new Vector3(990, 1000, -1150), Vector3.Zero, Vector3.Zero, 4, 0, 3000, true);  
  
            // Platforms at Y 1000 and 1400 cap both ends of the lanes, at Z -2650 and -1130.
            game.factory.makeWorld_Grass_8x4(new Vector3(700, 1000, -2650));  
            game.factory.makeWorld_Grass_8x4(new Vector3(700, 1400, -2650));  
            game.factory.makeWorld_Grass_8x4(new Vector3(700, 1000, -1130));  
            game.factory.makeWorld_Grass_8x4(new Vector3(700, 1400, -1130));  
  
            //Area 4 - Multiple Blocks  
            game.factory.makeWorld_Grass_8x4(new Vector3(1500, 900, -1800));  
  
            game.factory.makeWorld_Grass_2x2(new Vector3(1900, 1000, -1800));  
  
            game.factory.makeWorld_Grass_4x4(new Vector3(2100, 1100, -1800));  
  
            game.factory.makeWorld_Grass_2x4(new Vector3(2400, 1100, -1800));  
  
            game.factory.makeWorld_Grass_2x2(new Vector3(2200, 1100, -2500));  
  
            game.factory.makeWorld_Grass_4x4(new Vector3(2300, 1200, -3200));  
  
            // This single block joins Z -3200 and Z -1800 at X 2380, matching the Z of platforms
            // in this area.
            game.factory.makeWorld_Block_2x2x4_Moving_wOffset(new Vector3(2380, 1180, -3200), new Vector3(2380, 1180, -1800), Vector3.Zero, Vector3.Zero, 4, 0, 0, true);  
  
            game.factory.makeWorld_Grass_6x2(new Vector3(1800, 1100, -3300));  
  
            game.factory.makeWorld_Grass_4x4(new Vector3(1400, 1000, -3300));  
  
            game.factory.makeWorld_Grass_8x4(new Vector3(800, 1000, -3050));  
  
            // Both calls fill all four points with the corners of one 200 by 200 square in X and Y
            // at Z -2950. The second list is the first rotated by two corners, so the two blocks
            // start at opposite corners.
            game.factory.makeWorld_Block_2x1x2_Moving(new Vector3(700, 1250, -2950), new Vector3(700, 1450, -2950), new Vector3(500, 1450, -2950), new Vector3(500, 1250, -2950), false, 4, 0);  
            game.factory.makeWorld_Block_2x1x2_Moving(new Vector3(500, 1450, -2950), new Vector3(500, 1250, -2950), new Vector3(700, 1250, -2950), new Vector3(700, 1450, -2950), false, 4, 0);  
  
            // The three clouds share Y 1575 and X 1000 and are spaced 300 apart on Z.
            game.factory.makeWorld_Cloud_200x50x200(new Vector3(1000, 1575, -2200));  
            game.factory.makeWorld_Cloud_200x50x200(new Vector3(1000, 1575, -1900));  
            game.factory.makeWorld_Cloud_200x50x200(new Vector3(1000, 1575, -1600));  
  
            //bridge  
            game.factory.makeWorld_Bridge_2x6(new Vector3(400, 1500, -600));  
  
            // end platform  
            game.factory.makeWorld_Grass_3x3(new Vector3(400f, 1350f, -150f));  
            // The end zone sits 225 above the 3x3 platform at Y 1350.
            game.factory.makeEndZone_2x2x2(new Vector3(400f, 1575f, -150f));  
  
            game.Skybox = new Skybox("Skyboxes/grass", game.levelContent);  
  
            // This call runs after all objects and the skybox are set.
            base.populateLevel();  
        }  
    }  
}  

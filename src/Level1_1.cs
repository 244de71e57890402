/*
 * Builds the first grass level. The constructor sets the player start point and the music key.
 * populateLevel places this level's platforms, decorations, moving blocks, help signs and end zone
 * through game.factory, then assigns a grass skybox and calls the base populateLevel. All
 * positions are absolute world coordinates: the route climbs from Y 0 at the start platform to Y
 * 2400 at the end area while moving toward negative Z. The sign textures and the skybox both load
 * through game.levelContent.
 */
using Microsoft.Xna.Framework;  
using Microsoft.Xna.Framework.Graphics;  
  
namespace _3D_Platformer  
{  
    /// <summary>  
    /// - - - - Level 1.1 - - - -  
    /// </summary>  
    public class Level1_1 : Level  
    {  
        /// <summary>
        /// This constructor places no objects itself; all placement happens in populateLevel.
        /// </summary>
        public Level1_1(Game1 game)  
            : base(game)  
        {  
            // The start point is 250 above the start platform, which is placed at the origin, and
            // 400 from it along Z.
            startPosition = new Vector3(0.0f, 250.0f, 400.0f);  
            levelMusic = "m_grass";  
        }  
  
        /// <summary>  
        /// populate this level with objects (models and special plot items)  
        /// </summary>  
        public override void populateLevel()  
        {  
            // Start platform  
            game.factory.makeWorld_Grass_6x10(new Vector3(0.0f, 0.0f, 0.0f));  
  
            // Area 1 - Tutorial 1  
            game.factory.makeWorld_Grass_3x2(new Vector3(-140.0f, 100.0f, -400.0f));  
            // The first static platforms rise 100 on Y per step (0, 100, 200, 300), climbing to
            // the row at Z -700.
            game.factory.makeWorld_Grass_3x3(new Vector3(140.0f, 200.0f, -350.0f));  
            game.factory.makeWorld_Grass_8x4(new Vector3(100.0f, 300.0f, -700.0f));  
            // The bridge sits at Y 450 between the 8x4 at X 100 and the 10x6 at X 1600, which
            // share Z -700.
            game.factory.makeWorld_Bridge_6x2(new Vector3(800.0f, 450.0f, -700.0f));  
            game.factory.makeWorld_Grass_10x6(new Vector3(1600.0f, 300.0f, -700.0f));  
            // These blocks stand on the 10x6 at Y 300, at heights 550 and 600.
            game.factory.makeWorld_Block_2x1x2(new Vector3(1700.0f, 550.0f, -700.0f));  
            game.factory.makeWorld_Block_2x2x2(new Vector3(2000.0f, 600.0f, -700.0f));  
            game.factory.makeWorld_Grass_4x4(new Vector3(2300.0f, 600.0f, -700.0f));  
            // The two 3x2 steps share X 2650 and sit 200 apart on Z, at Y 700 and 800, leading up
            // to the 4x8 at Y 900.
            game.factory.makeWorld_Grass_3x2(new Vector3(2650.0f, 700.0f, -600.0f));  
            game.factory.makeWorld_Grass_3x2(new Vector3(2650.0f, 800.0f, -800.0f));  
            game.factory.makeWorld_Grass_4x8(new Vector3(2600.0f, 900.0f, -1300.0f));  
            // The decoration sits 2 below the start platform's Y 0 and 150 along Z from it.
            game.factory.makeDeco_Grass_6x10(new Vector3(0.0f, -2.0f, 150.0f));  
            game.factory.makeDeco_Tree_80x80(new Vector3(-200.0f, 625.0f, -800.0f));  
            // The three fences share X 280 and Y 220 and are spaced 200 apart on Z.
            game.factory.makeDeco_WoodFence_20x200(new Vector3(280, 220, 300f));  
            game.factory.makeDeco_WoodFence_20x200(new Vector3(280, 220, 100f));  
            game.factory.makeDeco_WoodFence_20x200(new Vector3(280, 220, -100f));  
  
            // Area 2 - Tutorial 2  
            game.factory.makeDeco_WoodFence_200x20(new Vector3(2500,1120,-1680));  
            // This pair of fences shares Y 1120 and Z -1680, 200 apart on X.
            game.factory.makeDeco_WoodFence_200x20(new Vector3(2700,1120,-1680));  
            game.factory.makeWorld_Grass_4x4(new Vector3(2200f, 1000f, -1500));  
            // The three blocks are 200 apart on X at Z -1500, and each path spans 200 on Y
            // (1100→1300, 1500→1300, 1500→1700). The middle path runs downward. Together they link
            // the 4x4 at Y 1000 with the 4x8 at Y 1700.
            game.factory.makeWorld_Block_2x2x4_Moving(new Vector3(1900f, 1100f, -1500), new Vector3(1900f, 1300f, -1500), Vector3.Zero, Vector3.Zero, false, 4, 500,false);  
            game.factory.makeWorld_Block_2x2x4_Moving(new Vector3(1700f, 1500f, -1500), new Vector3(1700f, 1300f, -1500), Vector3.Zero, Vector3.Zero, false, 4, 500, false);  
            game.factory.makeWorld_Block_2x2x4_Moving(new Vector3(1500f, 1500f, -1500), new Vector3(1500f, 1700f, -1500), Vector3.Zero, Vector3.Zero, false, 4, 500, false);  
            game.factory.makeWorld_Grass_4x8(new Vector3(1200f, 1700f, -1700));  
  
            // Area 3 - Tutorial 3  
            game.factory.makeWorld_Grass_4x4(new Vector3(1200f, 1900f, -2300));  
            game.factory.makeWorld_Block_3x1x3_Moving(new Vector3(1200, 1950, -2225), new Vector3(1200, 1950, -2050), Vector3.Zero, Vector3.Zero, false, 3, 750, false);  
            // These two blocks mirror each other between the platforms at Z -2300 and -3300. Each
            // path is 275 long, and one end of each lies 25 inside a platform's Z (-2325, -3275).
            game.factory.makeWorld_Block_2x2x4_Moving(new Vector3(1200, 1975, -2325), new Vector3(1200, 1975, -2600), Vector3.Zero, Vector3.Zero, false, 4, 500, false);  
            game.factory.makeWorld_Block_2x2x4_Moving(new Vector3(1200, 1975, -3275), new Vector3(1200, 1975, -3000), Vector3.Zero, Vector3.Zero, false, 4, 500, false);  
            game.factory.makeWorld_Grass_4x4(new Vector3(1200, 1900, -3300));  
            // This uses the same 275-long, 25-inset pattern along X: 900 to 1175 beside the
            // platform at X 1200, and 500 to 225 beside the one at X 200.
            game.factory.makeWorld_Block_4x2x2_Moving(new Vector3(900, 1975, -3300), new Vector3(1175, 1975, -3300), Vector3.Zero, Vector3.Zero, false, 4, 500,false);  
            game.factory.makeWorld_Grass_4x4(new Vector3(200, 1900, -3300));  
            game.factory.makeWorld_Block_4x2x2_Moving(new Vector3(500, 1975, -3300), new Vector3(225, 1975, -3300), Vector3.Zero, Vector3.Zero, false, 4, 500, false);  
            game.factory.makeWorld_Grass_2x2(new Vector3(0, 2000, -3300));  
  
            // starting signs  
            game.factory.makeWorld_Grass_4x4(new Vector3(-500, 0, -400));  
            Texture2D sign0Texture = game.levelContent.Load<Texture2D>("Models/Levels/Tutorials/tut_jump");  
            // Each sign sits 350 above its platform and 175 further toward negative Z. For
            // example, the platform at (-500,0,-400) gives a sign at (-500,350,-575).
            game.factory.makeHelpSign(new Vector3(-500, 350, -575), sign0Texture, 0.0f);  
  
            game.factory.makeWorld_Grass_4x4(new Vector3(1300, 300, -1200));  // platform for sign  
            Texture2D sign1Texture = game.levelContent.Load<Texture2D>("Models/Levels/Tutorials/tut_dJump");  
            game.factory.makeHelpSign(new Vector3(1300, 650, -1375), sign1Texture, 0.0f);  
  
            game.factory.makeWorld_Grass_4x4(new Vector3(3000, 900, -1500)); // sign platform  
            Texture2D sign2Texture = game.levelContent.Load<Texture2D>("Models/Levels/Tutorials/tut_camera");  
            game.factory.makeHelpSign(new Vector3(3000, 1250, -1675), sign2Texture, 0.0f);  
            Texture2D sign3Texture = game.levelContent.Load<Texture2D>("Models/Levels/Tutorials/tut_wallJump");  
            // This sign has no platform call of its own. Its Y of 2450 is 50 above the end-area
            // platforms at Y 2400.
            game.factory.makeHelpSign(new Vector3(-150, 2450, -3575), sign3Texture, 0.0f);  
  
            // End platform  
            game.factory.makeWorld_Grass_10x6(new Vector3(-500, 2100, -3300));  
            game.factory.makeWorld_Grass_2x2(new Vector3(-475, 2400, -3500));  
            game.factory.makeWorld_Grass_2x2(new Vector3(-925, 2400, -3500));  
            game.factory.makeWorld_Grass_4x8(new Vector3(-700, 2400, -4000));  
            // The end zone sits 225 above the 4x8 at Y 2400 and 200 further along negative Z.
            game.factory.makeEndZone_2x2x2(new Vector3(-700f, 2625f, -4200));  
  
            game.Skybox = new Skybox("Skyboxes/grass", game.levelContent);  
  
            // This call runs last, after every object and the skybox of this level exist.
            base.populateLevel();  
        }  
    }  
}  

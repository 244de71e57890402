using Microsoft.Xna.Framework;  
using Microsoft.Xna.Framework.Graphics;  
  
namespace _3D_Platformer  
{  
    /// <summary>  
    /// - - - - Level 2.5 - - - -  
    /// </summary>  
    public class Level2_5 : Level  
    {  
        public Level2_5(Game1 game)  
            : base(game)  
        {  
            // Spawns 200 above the origin; the nearest platforms are made at y 0, 150 away along x
            // and z.
            startPosition = new Vector3(0.0f, 200.0f, 0f); // Level start position  
            // The grass levels shown leave RimLightColour unset.
            RimLightColour = Color.LightBlue; // Light colour used by object in level  
            levelMusic = "m_space"; // Level music  
        }  
  
        /// <summary>  
        /// populate this level with objects (models and special plot items)  
        /// </summary>  
        public override void populateLevel()  
        {  
            // Ten bombs are queued before any platform is made. The launchers at x -650 and 750
            // sit 100 inside the metal platforms at -750 and 850, and share the arguments 3, 1750,
            // 1200. The first mover lifts from y 0 to 800, the height of the next two platforms at
            // z -750. The long mover from x 450 to 2650 at z -3200 runs between pairs of 3x1x2
            // platforms at z -3450 and -2950 on both ends. The movers at z -3950 and -4450 cover
            // the same x range, 3150 to 3850, in opposite directions.
            game.factory.queueBombs_100(10); // queue up bombs for use in this level  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x3x3(new Vector3(-150f, 0f, 150f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x3x3(new Vector3(150f, 0f, 150f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x3x3(new Vector3(0f, 0f, -150f));  
  
            // platform - in the air - moving up  
            game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(0f, 0f, -450f), new Vector3(0f, 800f, -450f), Vector3.Zero, Vector3.Zero, true, 5f, 1000f);  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x3x3(new Vector3(-150f, 800f, -750f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x3x3(new Vector3(150f, 800f, -750f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x4(new Vector3(-150f, 900f, -1100f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x4(new Vector3(-150f, 900f, -1700f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_4x1x1(new Vector3(100f, 900f, -1850f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x4(new Vector3(250f, 900f, -2100f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x4(new Vector3(250f, 900f, -2700f));  
  
            // platform - in the air  
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-750f, 1100f, -1400f));  
  
            // platform - in the air  
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(450f, 1100f, -1400f));  
  
            // launcher platform  
            game.factory.makeLauncher_Right_100(new Vector3(-650f, 1100f, -1400f), 3, 1750, 1200);  
  
            // platform - in the air  
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-350f, 1100f, -2400f));  
  
            // platform - in the air  
            game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(850f, 1100f, -2400f));  
  
            // launcher platform  
            game.factory.makeLauncher_Left_100(new Vector3(750f, 1100f, -2400f), 3, 1750, 1200);  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x3x3(new Vector3(150f, 800f, -3050f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x3x3(new Vector3(150f, 800f, -3350f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x1x2(new Vector3(450f, 900f, -3450f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x1x2(new Vector3(450f, 900f, -2950f));  
  
            // platform - in the air - moving right  
            game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(450f, 775f, -3200f), new Vector3(2650f, 775f, -3200f), Vector3.Zero, Vector3.Zero, true, 3, 2500);  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x4(new Vector3(1050f, 975f, -3200f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x4(new Vector3(1550f, 975f, -3200f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x4(new Vector3(1550f, 1075f, -3200f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x4(new Vector3(2050f, 975f, -3200f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x4(new Vector3(2050f, 1075f, -3200f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x4(new Vector3(2050f, 1175f, -3200f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x1x2(new Vector3(2650f, 900f, -3450f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x1x2(new Vector3(2650f, 900f, -2950f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x3x3(new Vector3(2950f, 800f, -3050f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x3x3(new Vector3(2950f, 800f, -3350f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x1x2(new Vector3(3250f, 900f, -3200f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_2x1x2(new Vector3(3500f, 900f, -3200f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_2x1x3(new Vector3(3500f, 900f, -3450f));  
  
            // platform - in the air - moving right  
            game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(3150f, 800f, -3950f), new Vector3(3850f, 800f, -3950f), Vector3.Zero, Vector3.Zero, false, 5, 500);  
  
            // platform - in the air - moving left  
            game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(3850f, 800f, -4450f), new Vector3(3150f, 800f, -4450f), Vector3.Zero, Vector3.Zero, false, 5, 500);  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_2x1x4(new Vector3(3500f, 900f, -5000f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_2x1x2(new Vector3(3500f, 900f, -5300f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_4x1x2(new Vector3(3200f, 900f, -5300f));  
  
            // platform - in the air - moving left  
            game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(2850f, 800f, -5300f), new Vector3(-250f, 800f, -5300f), Vector3.Zero, Vector3.Zero, true, 8, 2500);  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x4(new Vector3(2150f, 1000f, -5500f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x4(new Vector3(1650f, 1000f, -5150f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x1(new Vector3(1050f, 1000f, -5150f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x1(new Vector3(1050f, 1000f, -5350f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x1(new Vector3(1050f, 1000f, -5450f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x1(new Vector3(650f, 1000f, -5450f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x1(new Vector3(650f, 1000f, -5250f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x1(new Vector3(650f, 1000f, -5150f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x1(new Vector3(250f, 1000f, -5100f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x1(new Vector3(250f, 1000f, -5200f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_1x1x1(new Vector3(250f, 1000f, -5300f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x1x2(new Vector3(-550f, 900f, -5350f));  
  
            // platform - in the air  
            game.factory.makeWorld_Metal_3x3x3(new Vector3(-850f, 800f, -5350f));  
  
            // 160 above the 3x3x3 at y 800, unlike the 225 lift the grass levels use.
            game.factory.makeEndZone_2x2x2(new Vector3(-850f, 960f, -5350f));  
  
            // Space cube texture, loaded through levelContent like the other level assets.
            game.Skybox = new Skybox("Skyboxes/space", game.levelContent);  
  
  
            // Runs last, after the bombs, objects and skybox.
            base.populateLevel();  
        }  
    }  
}  

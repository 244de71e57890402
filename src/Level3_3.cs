/*
 * Builds a snow level from solid snow blocks joined by chains of phasing clouds and blocks. The
 * path runs from the spawn platform through a curving, descending cloud path, staggered cloud
 * groups and stacked phasing blocks to an end zone. The constructor sets only the inherited spawn
 * point, rim light colour and music key. populateLevel places everything, assigns the skybox and
 * then calls base.populateLevel.
 */
using Microsoft.Xna.Framework;

namespace _3D_Platformer
{
    public class Level3_3 : Level
    {
        public Level3_3(Game1 game)
            : base(game)
        {
            // The spawn is 250 units above the first snow block at y 200.
            startPosition = new Vector3(0, 450, 100);
            RimLightColour = Color.LightBlue;
            levelMusic = "m_snow";
            //Must contain end zone
        }

        public override void populateLevel()
        {
            game.factory.makeWorld_Snow_4x4(new Vector3(0, 200, 0));
            // Every cloud in this first chain takes the same arguments (1000, 500, 2000, true), so
            // only positions differ.
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(0, 350, -300), 1000, 500, 2000, true );
            
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(0, 350, -500), 1000, 500, 2000, true );
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(0, 350, -700), 1000, 500, 2000, true );
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(0, 350, -900), 1000, 500, 2000, true );

            // The path bends toward positive x. z swings from -1100 out to -1500 and back to -1100
            // as x reaches 1500.
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(100, 350, -1100), 1000, 500, 2000, true);
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(200, 350, -1300), 1000, 500, 2000, true );
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(400, 350, -1400), 1000, 500, 2000, true );
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(600, 350, -1500), 1000, 500, 2000, true );
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(800, 350, -1500), 1000, 500, 2000, true );
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(1000, 350, -1500), 1000, 500, 2000, true );
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(1200, 350, -1400), 1000, 500, 2000, true );
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(1400, 350, -1300), 1000, 500, 2000, true);
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(1500, 350, -1100), 1000, 500, 2000, true );

            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(1600, 350, -900), 1000, 500, 2000, true );
            // From y 350 the chain drops 100 units per cloud, reaching y -250 at x 800, z -900.
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(1600, 250, -600), 1000, 500, 2000, true );
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(1500, 150, -300), 1000, 500, 2000, true );

            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(1200, 50, -200), 1000, 500, 2000, true );
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(900, -50, -300), 1000, 500, 2000, true );
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(800, -150, -600), 1000, 500, 2000, true );

            // This straight run stays at x 800, y -250, with 200- or 400-unit gaps along z down to
            // -2300.
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(800, -250, -900), 1000, 500, 2000, true );
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(800, -250, -1100), 1000, 500, 2000, true );
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(800, -250, -1500), 1000, 500, 2000, true );

            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(800, -250, -1700), 1000, 500, 2000, true );
            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(800, -250, -2100), 1000, 500, 2000, true );

            game.factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(800, -250, -2300), 1000, 500, 2000, true );
            // This snow block is 150 units below the cloud line and serves as a landing before the
            // next group.
            game.factory.makeWorld_Snow_4x4(new Vector3(800, -400, -2600));
            // These four clouds share 1500, 1500 and 1000. Only the last argument differs,
            // stepping 0, 500, 1000, 1500 along the path.
            game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(800, -250, -3000), 1500, 1500, 1000, 0);
            game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(900, -250, -3300), 1500, 1500, 1000, 500);

            game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(1300, -250, -3300), 1500, 1500, 1000, 1000);
            game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(1400, -250, -3600), 1500, 1500, 1000, 1500);
            game.factory.makeWorld_Snow_4x8(new Vector3( 1400, -400, -4200));

            // Eight clouds are spaced 200 apart from x 1100 to -300. Their last argument
            // alternates 0 and 1000 from one to the next.
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(1100, -250, -4400), 1000, 600, 500, 0);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(900, -250, -4400), 1000, 600, 500, 1000);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(700, -250, -4400), 1000, 600, 500, 0);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(500, -250, -4400), 1000, 600, 500, 1000);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(300, -250, -4400), 1000, 600, 500, 0);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(100, -250, -4400), 1000, 600, 500, 1000);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(-100, -250, -4400), 1000, 600, 500, 0);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(-300, -250, -4400), 1000, 600, 500, 1000);
            game.factory.makeWorld_Snow_8x4(new Vector3( -800, -400, -4400));
            game.factory.makeWorld_Snow_8x4(new Vector3( -1600, -400, -4400));
            // These blocks form two stacks at x -950 and -1650, at y 0 and y 400. The lower blocks
            // pass 0 as the last argument and the upper ones 500; snow pieces sit above them at y
            // 800.
            game.factory.makeWorld_Block_4x4x4_Phasing_wOffset(new Vector3(-950, 0, -4600), 1000, 1500, 1000, 0);
            game.factory.makeWorld_Block_4x4x4_Phasing_wOffset(new Vector3(-1650, 0, -4600), 1000, 1500, 1000, 0);
            game.factory.makeWorld_Block_4x4x4_Phasing_wOffset(new Vector3(-950, 400, -4600), 1000, 1500, 1000, 500);
            game.factory.makeWorld_Block_4x4x4_Phasing_wOffset(new Vector3(-1650, 400, -4600), 1000, 1500, 1000, 500);
            game.factory.makeWorld_Snow_8x4(new Vector3( -1850, 800, -4600));
            game.factory.makeWorld_Snow_4x4(new Vector3(-950, 800, -4600) );
            // Six clouds at x -2150, y 950 are spaced 400 apart along z from -4200 to -2200, all
            // with equal arguments. They lead to the snow block at z -1800.
            game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(-2150, 950, -4200), 500, 1500, 500, 0);
            game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(-2150, 950, -3800), 500, 1500, 500, 0);
            game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(-2150, 950, -3400), 500, 1500, 500, 0);
            game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(-2150, 950, -3000), 500, 1500, 500, 0);
            game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(-2150, 950, -2600), 500, 1500, 500, 0);
            game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(-2150, 950, -2200), 500, 1500, 500, 0);
            game.factory.makeWorld_Snow_4x4(new Vector3(-2150, 800, -1800));
            //Big Final Platform with end zone
            game.factory.makeEndZone_2x2x2(new Vector3(-2150, 1020, -1800));

            game.Skybox = new Skybox("Skyboxes/snow", game.levelContent);
            base.populateLevel();
        }
    }
}

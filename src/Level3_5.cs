/*
 * Lays out a snow level. The constructor sets the player's start, the rim light colour and the
 * music name. populateLevel places every snow block, bridge, phasing cloud, bomb and the end zone
 * through game.factory, sets the snow skybox and calls the base step. Y is height, and the route
 * winds mostly toward negative Z, climbing from ground blocks at Y 0 to a last cloud row at Y 975.
 * In each cloud chain the last argument rises by 1000 per cloud and starts again from 0 for the
 * next chain.
 */
using Microsoft.Xna.Framework;

namespace _3D_Platformer
{
    public class Level3_5 : Level
    {

        public Level3_5(Game1 game)
            : base(game)
        {
            
            // Starts the player 200 above and 100 beyond the first snow block, which is placed at
            // (0, 0, 1000).
            startPosition = new Vector3(0, 200, 1100);
            RimLightColour = Color.LightBlue;


            // Only a content name is stored here; the constructor loads nothing.
            levelMusic = "m_snow";

        }

        public override void populateLevel()
        {

                        // First ground block; the bridge at Z 500 spans from it to the second
                        // block at Z 0.
                        game.factory.makeWorld_Snow_4x4(new Vector3(0, 0, 1000));


                        game.factory.makeWorld_Bridge_2x6(new Vector3(0, 150, 500));


                        game.factory.makeWorld_Snow_4x4(new Vector3(0, 0, 0));




                        // First chain at Y 175, clouds 300 apart: down Z to -700, across X to 600,
                        // then on to Z -1000, with the last argument climbing from 0 to 4000.
                        game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(0, 175, -400), 1000, 1000, 2000, 0);
                        game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(0, 175, -700), 1000, 1000, 2000, 1000);
                        game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(300, 175, -700), 1000, 1000, 2000, 2000);
                        game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(600, 175, -700), 1000, 1000, 2000, 3000);
                        game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(600, 175, -1000), 1000, 1000, 2000, 4000);

                        // Three blocks climb 100 in Y and 200 in X and Z per step, from (600, 0,
                        // -1400) to (1000, 200, -1800).
                        game.factory.makeWorld_Snow_4x4(new Vector3(600, 0, -1400));

                        game.factory.makeWorld_Snow_4x4(new Vector3(800, 100, -1600));

        
            game.factory.makeWorld_Snow_4x4(new Vector3(1000, 200, -1800));

        

            // Second chain at Y 375 runs from X 1400 to 2300 and then down Z to -2400: ten clouds
            // with the last argument running from 0 to 9000.
            game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(1400, 375, -1800), 1000, 1000, 2000, 0);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(1700, 375, -1800), 1000, 1000, 2000, 1000);
            game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(1700, 375, -1500), 1000, 1000, 2000, 2000);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(1700, 375, -1200), 1000, 1000, 2000, 3000);
            game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(2000, 375, -1200), 1000, 1000, 2000, 4000);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(2300, 375, -1200), 1000, 1000, 2000, 5000);


            game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(2300, 375, -1500), 1000, 1000, 2000, 6000);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(2300, 375, -1800), 1000, 1000, 2000, 7000);
            game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(2300, 375, -2100), 1000, 1000, 2000, 8000);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(2300, 375, -2400), 1000, 1000, 2000, 9000);

            // Placed at exactly the position of the cloud made at (2000, 375, -1200).
            game.factory.makeBombStatic_100(new Vector3(2000, 375, -1200));

            game.factory.makeWorld_Snow_4x4(new Vector3(2300, 200, -2700));

            // Third chain rises 50 per cloud, from Y 375 to 575, while heading toward smaller X.
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(2000, 375, -2700), 1000, 1000, 2000, 0);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(1800, 425, -2700), 1000, 1000, 2000, 1000);
            game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(1600, 475, -2500), 1000, 1000, 2000, 2000);
            
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(1400, 525, -2700), 1000, 1000, 2000, 3000);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(1200, 575, -2700), 1000, 1000, 2000, 4000);

            game.factory.makeBombStatic_100(new Vector3(1600, 475, -2700));

            game.factory.makeWorld_Snow_4x4(new Vector3(900, 400, -2700));
            game.factory.makeWorld_Snow_4x8(new Vector3(500, 400, -2700));
            game.factory.makeWorld_Snow_8x4(new Vector3(-100, 800, -2700));

            // A vertical stack at X 400, 100 apart in Y from 675 to 875, leading up between the
            // blocks at Y 400 and Y 800.
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(400, 675, -2700), 1000, 1000, 2000, 0);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(400, 775, -2700), 1000, 1000, 2000, 1000);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(400, 875, -2700), 1000, 1000, 2000, 2000);

            // Bridge at Y 950 running on toward the block at Z -1700.
            game.factory.makeWorld_Bridge_2x6(new Vector3(-300, 950, -2200));

        

            game.factory.makeWorld_Snow_4x4(new Vector3(-300, 800, -1700));

        

            // Final chain at Y 975 runs down Z from -1300 to -400 at X -300, then along X to 1200,
            // with the last argument stepping from 0 to 7000.
            game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(-300, 975, -1300), 1000, 1000, 2000, 0);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(-300, 975, -1000), 1000, 1000, 2000, 1000);
            game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(-300, 975, -700), 1000, 1000, 2000, 2000);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(-300, 975, -400), 1000, 1000, 2000, 3000);
            game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(0, 975, -400), 1000, 1000, 2000, 4000);
            game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(400, 975, -400), 1000, 1000, 2000, 5000);
            game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(800, 975, -400), 1000, 1000, 2000, 6000);
            game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(1200, 975, -400), 1000, 1000, 2000, 7000);

            // The three bombs sit at Y 1000, 25 above the final cloud row; the third is the 200
            // variant.
            game.factory.makeBombStatic_100(new Vector3(-300, 1000, -800));

            game.factory.makeBombStatic_100(new Vector3(200, 1000, -400));

            game.factory.makeBombStatic_200(new Vector3(800, 1000, -400));

        

            // Landing block at Y 800 past the last cloud, with the end zone placed 200 above it.
            game.factory.makeWorld_Snow_4x4(new Vector3(1600, 800, -400));

            game.factory.makeEndZone_2x2x2(new Vector3(1600, 1000, -400));

           

            // GFX
            game.Skybox = new Skybox("Skyboxes/snow", game.levelContent);

            // Called last, after every object and the skybox are in place.
            base.populateLevel();

                }

        

    } // End Level3_5 class
}

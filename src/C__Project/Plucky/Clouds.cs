using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace _3D_Platformer
{
    public class Platform : Entity3D
    {


        private PlatformType platformType;

        
        // Constructor.
        public Platform(Vector3 position, Model model, Vector3 dimensions, PlatformType platformType, Game1 game)
            : base(position, model, dimensions, game)
        {

            this.platformType = platformType;


        }

        public PlatformType PlatformType
        {

            get { return platformType; }
            set { platformType = value; }

        }


    } // End Platform class



    public class Platform_Phasing : Platform
    {

        public bool Active = true;

        private float phasingTimer = 1500.0f;
        private float fadeOutTime = 1500.0f;
        private float activeTime = 1500.0f;
        private float inactiveTime = 2000.0f;
        

        private bool waitForPlayer = true;

        public bool triggered;
        private float offsetTimer;
        private float offsetTime;

        public Platform_Phasing(Vector3 position, Model model, Vector3 dimensions, float fadeOutTime, float activeTime, float inactiveTime, bool waitForPlayer, Game1 game)
            : base(position, model, dimensions, PlatformType.Normal, game)
        {
            this.activeTime = activeTime;
            this.inactiveTime = inactiveTime;
            this.fadeOutTime = fadeOutTime;
            this.waitForPlayer = waitForPlayer;

            if (waitForPlayer)
            {
                triggered = false;

            }
            else
            {
                triggered = true;
            }


        }


        public Platform_Phasing(Vector3 position, Model model, Vector3 dimensions, float fadeOutTime, float activeTime, float inactiveTime, float offsetTime, Game1 game)
            : base(position, model, dimensions, PlatformType.Normal, game)
        {
            this.activeTime = activeTime;
            this.inactiveTime = inactiveTime;
            this.fadeOutTime = fadeOutTime;
            waitForPlayer = false;
            this.offsetTime = offsetTime;
            triggered = true;
            offsetTimer = offsetTime;
            
        }


        public override void customUpdate(GameTime gameTime)
        {

            if (offsetTimer > 0)
            {

                offsetTimer -= gameTime.ElapsedGameTime.Milliseconds;

                if (offsetTimer < 0)
                {

                    offsetTimer = 0;

                }

            }
            else
            {

                if (triggered)
                {
                    //Update the timer.
                    phasingTimer -= gameTime.ElapsedGameTime.Milliseconds;

                    if (Active)
                    {
                        // Stay visible and solid for a bit.
                        if (phasingTimer >= 0)
                        {
                            Opacity = 1;


                        }
                        else if (phasingTimer > -fadeOutTime) // Gradually fade then become invisible
                        {

                            Opacity = 1 + (phasingTimer / fadeOutTime);



                        }
                        else
                        {

                            Opacity = 0;
                            Active = false;
                            phasingTimer = inactiveTime;


                        }

                    }
                    else // If inactive
                    {

                        if (phasingTimer >= 0)
                        {

                            Opacity = 0;

                        }

                        else
                        {

                            Opacity = 0;
                            Active = true;
                            phasingTimer = activeTime;

                            if (waitForPlayer)
                            {
                                triggered = false;

                            }

                        }



                    }

                }
                else
                {
                    phasingTimer = 0;
                    Opacity = 1;
                    
                }

            } //End offsetTimer check.

        }

        public bool readyToPhase()
        {

            if (waitForPlayer && !triggered)
            {

                return true;

            }
            else
            {

                return false;

            }


        }

        public void startPhasing()
        {

            triggered = true;

        }


        public override void Reset()
        {

            if (waitForPlayer)
            {

                triggered = false;

            }
            else
            {

                triggered = true;


            }
            offsetTimer = offsetTime;
            phasingTimer = 1500.0f;
            Opacity = 1;
            Active = true;
            base.Reset();

        }




    }


    public class Level3_5 : Level
    {

        public Level3_5(Game1 game)
            : base(game)
        {
            
            startPosition = new Vector3(0, 200, 1100);
            RimLightColour = Color.LightBlue;


            levelMusic = "m_snow";

        }

        public override void populateLevel()
        {

                        game.factory.makeWorld_Snow_4x4(new Vector3(0, 0, 1000));


                        game.factory.makeWorld_Bridge_2x6(new Vector3(0, 150, 500));


                        game.factory.makeWorld_Snow_4x4(new Vector3(0, 0, 0));




                        game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(0, 175, -400), 1000, 1000, 2000, 0);
                        game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(0, 175, -700), 1000, 1000, 2000, 1000);
                        game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(300, 175, -700), 1000, 1000, 2000, 2000);
                        game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(600, 175, -700), 1000, 1000, 2000, 3000);
                        game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(600, 175, -1000), 1000, 1000, 2000, 4000);

                        game.factory.makeWorld_Snow_4x4(new Vector3(600, 0, -1400));

                        game.factory.makeWorld_Snow_4x4(new Vector3(800, 100, -1600));

        
            game.factory.makeWorld_Snow_4x4(new Vector3(1000, 200, -1800));

        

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

            game.factory.makeBombStatic_100(new Vector3(2000, 375, -1200));

            game.factory.makeWorld_Snow_4x4(new Vector3(2300, 200, -2700));

            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(2000, 375, -2700), 1000, 1000, 2000, 0);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(1800, 425, -2700), 1000, 1000, 2000, 1000);
            game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(1600, 475, -2500), 1000, 1000, 2000, 2000);
            
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(1400, 525, -2700), 1000, 1000, 2000, 3000);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(1200, 575, -2700), 1000, 1000, 2000, 4000);

            game.factory.makeBombStatic_100(new Vector3(1600, 475, -2700));

            game.factory.makeWorld_Snow_4x4(new Vector3(900, 400, -2700));
            game.factory.makeWorld_Snow_4x8(new Vector3(500, 400, -2700));
            game.factory.makeWorld_Snow_8x4(new Vector3(-100, 800, -2700));

            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(400, 675, -2700), 1000, 1000, 2000, 0);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(400, 775, -2700), 1000, 1000, 2000, 1000);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(400, 875, -2700), 1000, 1000, 2000, 2000);

            game.factory.makeWorld_Bridge_2x6(new Vector3(-300, 950, -2200));

        

            game.factory.makeWorld_Snow_4x4(new Vector3(-300, 800, -1700));

        

            game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(-300, 975, -1300), 1000, 1000, 2000, 0);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(-300, 975, -1000), 1000, 1000, 2000, 1000);
            game.factory.makeWorld_Cloud_200x50x400_Phasing_wOffset(new Vector3(-300, 975, -700), 1000, 1000, 2000, 2000);
            game.factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(-300, 975, -400), 1000, 1000, 2000, 3000);
            game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(0, 975, -400), 1000, 1000, 2000, 4000);
            game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(400, 975, -400), 1000, 1000, 2000, 5000);
            game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(800, 975, -400), 1000, 1000, 2000, 6000);
            game.factory.makeWorld_Cloud_400x50x200_Phasing_wOffset(new Vector3(1200, 975, -400), 1000, 1000, 2000, 7000);

            game.factory.makeBombStatic_100(new Vector3(-300, 1000, -800));

            game.factory.makeBombStatic_100(new Vector3(200, 1000, -400));

            game.factory.makeBombStatic_200(new Vector3(800, 1000, -400));

        

            game.factory.makeWorld_Snow_4x4(new Vector3(1600, 800, -400));

            game.factory.makeEndZone_2x2x2(new Vector3(1600, 1000, -400));

           

            // GFX
            game.Skybox = new Skybox("Skyboxes/snow", game.levelContent);

            base.populateLevel();

                }

        

    } // End Level3_5 class




    public class Level2_3 : Level
    {

        public Level2_3(Game1 game)
            : base(game)
        {
            startPosition = new Vector3(-250, 200, 200);
            RimLightColour = Color.LightBlue;

            levelMusic = "m_space";


        }

        public override void populateLevel()
        {

        game.factory.queueBombs_200(10);

        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-250, 0, 150));

        game.factory.makeWorld_Metal_2x1x4(new Vector3(0, 100, 0));
        game.factory.makeWorld_Metal_2x1x4(new Vector3(0, 100, -400));
        game.factory.makeWorld_Metal_2x1x4(new Vector3(0, 100, -800));

        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-150, 100, -1200));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(150, 100, -1200));

        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-150, 400, -1200));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(150, 400, -1200));

        game.factory.makeLauncher_Back_200(new Vector3(0, 250, -1050), 6, 6000, 1700);

        game.factory.makeWorld_Metal_4x1x2(new Vector3(300, 100, -950));
        
        game.factory.makeWorld_Block_3x1x3_Moving(new Vector3(450, 500, -1200), new Vector3(450, 100, -1200), Vector3.Zero, Vector3.Zero, false, 4, 750, false);

        // ---- Next section


        game.factory.makeWorld_Metal_2x1x4(new Vector3(-200, 500, -1550));
        game.factory.makeWorld_Metal_2x1x4(new Vector3(-200, 500, -1950));
        game.factory.makeWorld_Metal_2x1x4(new Vector3(-200, 500, -2350));
        game.factory.makeWorld_Metal_2x1x4(new Vector3(-200, 500, -2750));

        //Launcher start
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(350, 500, -1800));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(350, 500, -2100));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(350, 500, -2400));

        

        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(350, 800, -1800));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(350, 800, -2100));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(350, 800, -2400));
        game.factory.makeLauncher_Left_200(new Vector3(200, 650, -1950), 6, 3000, 1000);

        // Next section
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-750, 500, -1900));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-750, 500, -2200));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-750, 500, -2500));

        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-750, 800, -1900));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-750, 800, -2200));
        game.factory.makeWorld_MetalPlatform_3x3x3(new Vector3(-750, 800, -2500));
        game.factory.makeLauncher_Right_200(new Vector3(-600, 650, -2350), 6, 2500, 1000);

        // Pot-like drum set!
        game.factory.makeWorld_Metal_3x3x3(new Vector3(-200, 400, -3100));

        game.factory.makeWorld_Metal_3x3x3(new Vector3(-500, 700, -3100));
        game.factory.makeWorld_Metal_3x3x3(new Vector3(100, 700, -3100));

        game.factory.makeWorld_Metal_3x3x3(new Vector3(-500, 1000, -3100));
        game.factory.makeWorld_Metal_3x3x3(new Vector3(100, 1000, -3100));

        game.factory.makeWorld_Metal_3x3x3(new Vector3(100, 1300, -3100));

        game.factory.makeWorld_Metal_3x3x3(new Vector3(-500, 1600, -3100));
        game.factory.makeWorld_Metal_3x3x3(new Vector3(100, 1600, -3100));
        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(-200, 1000, -3100), new Vector3(-200, 1600, -3100), Vector3.Zero, Vector3.Zero, false, 5, 1000);

        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(100, 1300, -2800), new Vector3(100, 1600, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);
        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(100, 1900, -2800), new Vector3(100, 2200, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);

        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(400, 1600, -2800), new Vector3(400, 1300, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);
        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(400, 2200, -2800), new Vector3(400, 1900, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);

        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(700, 1300, -2800), new Vector3(700, 1600, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);
        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(700, 1900, -2800), new Vector3(700, 2200, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);

        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(1000, 1600, -2800), new Vector3(1000, 1300, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);
        game.factory.makeWorld_MetalPlatform_3x3x3_Moving(new Vector3(1000, 2200, -2800), new Vector3(1000, 1900, -2800), Vector3.Zero, Vector3.Zero, false, 5, 1000);

        game.factory.makeWorld_Metal_3x3x3(new Vector3(1300, 1600, -2800));
        game.factory.makeWorld_Metal_3x3x3(new Vector3(1600, 1600, -2800));


        // Conveyors combined with a series of bombs.
        game.factory.makeWorld_Conveyor_3x1x3_Forward(new Vector3(2100, 1700, -3000));

        game.factory.makeWorld_Conveyor_3x1x3_Forward(new Vector3(2100, 1700, -3300));
        game.factory.makeBombStatic_200(new Vector3(2100, 1800, -3300));

        game.factory.makeWorld_Conveyor_3x1x3_Forward(new Vector3(2600, 1700, -3300));

        game.factory.makeWorld_Conveyor_3x1x3_Forward(new Vector3(2600, 1700, -3600));
        game.factory.makeBombStatic_200(new Vector3(2600, 1800, -3600));

        game.factory.makeWorld_Conveyor_3x1x3_Forward(new Vector3(3100, 1700, -3600));

        game.factory.makeWorld_Conveyor_3x1x3_Forward(new Vector3(3100, 1700, -3900));
        game.factory.makeBombStatic_200(new Vector3(3100, 1800, -3900));

        game.factory.makeWorld_Metal_3x3x3(new Vector3(3600, 1600, -3900));

        game.factory.makeEndZone_2x2x2(new Vector3(3600, 1760, -3900));

        




        //GFX
        game.Skybox = new Skybox("Skyboxes/space", game.levelContent);

            base.populateLevel();

        }



        

    } // End Level2_3 class



    public class Platform_Moving : Platform
    {

        private Vector3 moveVector = Vector3.Zero;
        private Vector3 targetPos;
        

        private bool waitForPlayer = true;
        private bool moving = true;

        private float moveSpeed = 4.0f;
        private Vector3 movePos1;
        private Vector3 movePos2;
        private Vector3 movePos3;
        private Vector3 movePos4;

        private float restTime = 500.0f;
        private float restTimer = 0.0f;

        private float offsetTimer = 0;
        private bool oneShot;
        private float offsetTime;
        
 
        
        public Platform_Moving(Vector3 position, Model model, Vector3 dimensions, PlatformType platformType, Vector3 movePos2, Vector3 movePos3, Vector3 movePos4, bool waitForPlayer, float moveSpeed, float restTime, Game1 game)
            : base(position, model, dimensions, platformType, game)
        {

            movePos1 = position;

            

            this.movePos2 = movePos2;
            this.movePos3 = movePos3;
            this.movePos4 = movePos4;

            this.targetPos = movePos1;
            this.waitForPlayer = waitForPlayer;
            

            this.moveSpeed = moveSpeed;
            this.restTime = restTime;
            restTimer = restTime;

            if (movePos2 != Vector3.Zero)
            {
            findNewTargetVector();

            }
            





        }

        public Platform_Moving(Vector3 position, Model model, Vector3 dimensions, PlatformType platformType, Vector3 movePos2, Vector3 movePos3, Vector3 movePos4,  float moveSpeed, float restTime, float offsetTime, bool oneShot, Game1 game)
            : base(position, model, dimensions, platformType, game)
        {

            movePos1 = position;



            this.movePos2 = movePos2;
            this.movePos3 = movePos3;
            this.movePos4 = movePos4;

            this.targetPos = movePos1;

            waitForPlayer = false;

            this.moveSpeed = moveSpeed;
            this.restTime = restTime;
            this.offsetTime = offsetTime;
            this.oneShot = oneShot;

            offsetTimer = offsetTime;

            restTimer = restTime;
            if (movePos2 != Vector3.Zero)
            {
                findNewTargetVector();

            }


        }

        public override void customUpdate(GameTime gameTime)
        {
            if (moving)
            {
                if (offsetTimer > 0)
                {

                    offsetTimer -= gameTime.ElapsedGameTime.Milliseconds;

                    if (offsetTimer < 0)
                    {

                        offsetTimer = 0;

                    }

                }
                else
                {

                    Vector3 posCorrection;

                    if (movePos2 != Vector3.Zero)
                    {

                        if (Position == targetPos)
                        {
                            Velocity = Vector3.Zero;

                            if ((restTimer - gameTime.ElapsedGameTime.Milliseconds) <= 0)
                            {

                                findNewTargetVector();
                                restTimer = restTime;


                            }
                            else
                            {

                                restTimer -= gameTime.ElapsedGameTime.Milliseconds;

                            }

                        }
                        else
                        {
                            Velocity = moveVector * moveSpeed;

                            posCorrection = Utility.checkForCollisions(Game1.Player, this);

                            Move(Velocity);
                            if (posCorrection.Y > 0)
                            {

                                Game1.Player.Move(new Vector3(0, Velocity.Y, 0));
                            }

                            if (Velocity.X != 0 && targetPos.X - moveSpeed < Position.X && targetPos.X + moveSpeed > Position.X)
                            {

                                Teleport(targetPos);

                            }

                            if (Velocity.Y != 0 && targetPos.Y - moveSpeed < Position.Y && targetPos.Y + moveSpeed > Position.Y)
                            {

                                Teleport(targetPos);

                            }

                            if (Velocity.Z != 0 && targetPos.Z - moveSpeed < Position.Z && targetPos.Z + moveSpeed > Position.Z)
                            {

                                Teleport(targetPos);

                            }

                        }


                    }

                } // End offsetTimer check.

            } // End if (moving)
            else
            {

                Velocity = Vector3.Zero;


            }

            

        } // End customUpdate

        private void findNewTargetVector()
        {

            if (targetPos == movePos1)
            {
                targetPos = movePos2;
                if (waitForPlayer) { moving = false;  }
            }
            else if (targetPos == movePos2)
            {
                if (movePos3 == Vector3.Zero)
                {
                    if (oneShot) { 
                        
                        Teleport(movePos1);
                        if (waitForPlayer) { moving = false; }
                    }
                    
                    targetPos = movePos1;
                }
                else
                {

                    targetPos = movePos3;

                }

            }
            else if (targetPos == movePos3)
            {
                if (movePos4 == Vector3.Zero)
                {
                    if (oneShot)
                    {
                        Teleport(movePos1);
                        if (waitForPlayer) { moving = false; }
                    }
                    
                    targetPos = movePos1;
                }
                else
                {

                    targetPos = movePos4;

                }

            }
            else if (targetPos == movePos4)
            {
                if (oneShot)
                {
                    Teleport(movePos1);
                    if (waitForPlayer) { moving = false; }
                }
                
                targetPos = movePos1;
            }
            
            moveVector = targetPos - Position;
            if (moveVector != Vector3.Zero)
            {
                moveVector.Normalize();
            }
            Velocity = moveVector * moveSpeed;

        }

        public bool readyToMove()
        {
            if (waitForPlayer && !moving)
            {

                return true;

            }
            else
            {

                return false;

            }


        }

        public void startMoving()
        {

            targetPos = movePos1;
            findNewTargetVector();
            moving = true;


        }

       

        public override void Reset()
        {

            offsetTimer = offsetTime;
            targetPos = movePos1;
            restTimer = restTime;
            base.Reset();

        }

    }


    
}

/*
 * Moves a platform through up to four waypoints; the first is its spawn position, and a waypoint
 * equal to Vector3.Zero counts as absent. customUpdate waits out an optional start offset, then
 * steps by moveVector times moveSpeed each update, carries the player vertically and snaps onto
 * the target within moveSpeed. It then rests restTime milliseconds and lets findNewTargetVector
 * pick the next waypoint. Waiting platforms halt each time they leave the first waypoint until
 * startMoving is called.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace _3D_Platformer
{
    public class Platform_Moving : Platform
    {

        private Vector3 moveVector = Vector3.Zero;
        private Vector3 targetPos;
        

        private bool waitForPlayer = true;
        private bool moving = true;

        /// <summary>
        /// Distance moved per update, and also the snap tolerance around each waypoint.
        /// </summary>
        private float moveSpeed = 4.0f;
        /// <summary>
        /// movePos2 to movePos4 equal to Vector3.Zero mean that waypoint is unused, so no route can
        /// pass through the world origin.
        /// </summary>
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

            // Starting with movePos1 as the target makes the call below pick movePos2; with
            // waitForPlayer set it also sets moving to false, so the platform stands still until
            // startMoving.
            this.targetPos = movePos1;
            this.waitForPlayer = waitForPlayer;
            

            this.moveSpeed = moveSpeed;
            this.restTime = restTime;
            restTimer = restTime;

            // With no second waypoint the platform never moves, since customUpdate skips all
            // movement too.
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

                    // ElapsedGameTime.Milliseconds is the millisecond part of the frame time. With
                    // a 1000 ms offset and 16 ms frames this branch runs about 63 times, and
                    // movement starts on the update after the timer reaches 0.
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

                        // Exact comparison works because the snaps below set Position to targetPos
                        // outright.
                        if (Position == targetPos)
                        {
                            Velocity = Vector3.Zero;

                            // With restTime 500 and 16 ms frames, the platform stays put for about
                            // 32 updates before choosing the next target and refilling the timer.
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

                            // Checked before the platform moves; when the returned correction has
                            // positive Y, the player is shifted by the platform's vertical
                            // velocity so it rides up or down with it.
                            posCorrection = Utility.checkForCollisions(Game1.Player, this);

                            Move(Velocity);
                            if (posCorrection.Y > 0)
                            {

                                Game1.Player.Move(new Vector3(0, Velocity.Y, 0));
                            }

                            // Snap: with moveSpeed 4 and target X 100, a position X of 97 lies
                            // inside 96..104 and jumps to targetPos. Whichever moving axis gets
                            // within range first sets the whole position, which lets the exact
                            // check above succeed.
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

            // Cycles movePos1, 2, 3, 4 and back to 1, turning back to movePos1 at the first absent
            // waypoint.
            if (targetPos == movePos1)
            {
                targetPos = movePos2;
                if (waitForPlayer) { moving = false;  }
            }
            else if (targetPos == movePos2)
            {
                if (movePos3 == Vector3.Zero)
                {
                    // oneShot: jump straight back to movePos1 at the end of the route rather than
                    // travel back.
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
            
            // The Zero check stops Normalize from dividing by a zero length, which would give NaN
            // components, when the platform already sits on the new target.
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

            // findNewTargetVector halts waiting platforms as it leaves movePos1, so moving must be
            // set true after the call, not before.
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

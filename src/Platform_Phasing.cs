/*
 * Makes a platform fade out and return on a millisecond timer. While Active it stays fully opaque,
 * then fades linearly over fadeOutTime, then stays invisible for inactiveTime before becoming
 * Active again for activeTime. A start offset delays the first cycle. Platforms that wait for the
 * player stay opaque until startPhasing and go back to waiting after one full cycle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace _3D_Platformer
{
    public class Platform_Phasing : Platform
    {

        public bool Active = true;

        /// <summary>
        /// The first solid phase lasts these 1500 ms, set here and in Reset; later ones use
        /// activeTime.
        /// </summary>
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

                            // Linear fade: with fadeOutTime 1500 and phasingTimer -750, Opacity is
                            // 1 - 0.5 = 0.5. Active stays true throughout the fade.
                            Opacity = 1 + (phasingTimer / fadeOutTime);



                        }
                        else
                        {

                            Opacity = 0;
                            Active = false;
                            // Active turns false only here, once the fade has run out.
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

                            // Opacity stays 0 for this update; the next active update sets it to
                            // 1.
                            Opacity = 0;
                            Active = true;
                            phasingTimer = activeTime;

                            if (waitForPlayer)
                            {
                                // A waiting platform goes back to waiting after one full
                                // disappear-and-return cycle.
                                triggered = false;

                            }

                        }



                    }

                }
                else
                {
                    // Holding phasingTimer at 0 means the solid phase is already over once
                    // startPhasing is called, so fading starts on the next update.
                    phasingTimer = 0;
                    Opacity = 1;
                    
                }

            } //End offsetTimer check.

        }

        /// <summary>
        /// True only for a waiting platform that has not been triggered yet.
        /// </summary>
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
            // Restores the offset, the first 1500 ms solid phase, full opacity, Active and the
            // triggered state the constructor gave.
            offsetTimer = offsetTime;
            phasingTimer = 1500.0f;
            Opacity = 1;
            Active = true;
            base.Reset();

        }




    }
}

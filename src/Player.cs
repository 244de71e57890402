/*
 * Drives the player character once per frame. `customUpdate` reads the gamepad and builds a
 * camera-relative acceleration. It then resolves jumps using short timers, caps horizontal speed,
 * applies gravity and moves. Finally it turns the model toward its heading. After moving, it
 * resets the ground and wall states to "in air" and "none", and rebuilds them by testing every
 * live entity with `checkForCollisions` and `onCollision`. Because of this order, the input and
 * jump logic of one frame always sees the contact states found by the previous frame's collisions.
 * Animation and walking sound are chosen last, then the base update runs.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
 
using SkinnedModel;

namespace _3D_Platformer
{
    public class Player : AnimatedEntity3D
    {

        /// <summary>
        /// Velocities are in world units per second, because Velocity is scaled by elapsed seconds
        /// before `Move`. The ACCEL values are added to Velocity once per frame, and the DEACCEL
        /// factors multiply horizontal velocity once per frame. For example, 0.8 keeps 80% of
        /// ground speed each frame without input.
        /// </summary>
        private const float WEIGHT = 8.0f;
        private const float TERMINAL_VELOCITY = -800.0f;
        private const float ACCEL_SPEED = 40.0f;
        private const float AIR_ACCEL_SPEED = 10.0f;
        private const float DEACCEL_SPEED = 0.8f;
        private const float SLIP_DEACCEL_SPEED = 0.999f;
        private const float AIR_DEACCEL_SPEED = 0.98f;
        private const float MAX_SPEED = 400.0f;
        private const float HEIGHT_JUMP = 650.0f;
        private const float HEIGHT_DJUMP = 900.0f;
        private const float HEIGHT_BFLIP = 1200.0f;
        private const float SLIP_FACTOR = 4.0f;
        /// <summary>
        /// Used both as the hurt countdown in milliseconds and as a height margin above the level's
        /// kill depth, where the falling death animation starts.
        /// </summary>
        private const int DEATH_DELAY = 500;
        /// <summary>
        /// Milliseconds after a wall jump during which the horizontal speed cap is skipped, so the
        /// push away from the wall is not clipped.
        /// </summary>
        private const int WJUMP_DELAY = 250;

        /// <summary>
        /// The previous gamepad state allows edge detection, so a held button triggers only once.
        /// </summary>
        private GamePadState gamePadState, previousGamePadState;
        /// <summary>
        /// `maxVel` is the per-frame direction of allowed horizontal speed, and `maxVelocity` is
        /// that direction scaled by MAX_SPEED.
        /// </summary>
        private Vector3 adjVector, sumBitch = Vector3.Zero, forwardVector, rightVector, acceleration, maxVelocity, maxVel;
        private Vector2 absMaxVelocity = Vector2.Zero;
        /// <summary>
        /// `playerGroundState` is forced to InAir before each collision pass.
        /// `previousPlayerGroundState` lets a landing be detected as the change from InAir to
        /// grounded.
        /// </summary>
        private PlayerGroundState playerGroundState, previousPlayerGroundState;
        private PlayerWallState playerWallState;
        private PlayerJumpState playerJumpState;
        private Cue walkingCue, otherCue;
        private float deltaTime;
        /// <summary>
        /// Milliseconds left in which a jump becomes a double jump. It opens at landing.
        /// </summary>
        private float dJumpCounter;
        public  Vector3 Direction = Vector3.Zero;
        private bool inSpecialJump, victory, fixedDirection, deathSoundPlayed;
        private float hurtTimer, wallJumpTimer;
        /// <summary>
        /// Skid and backflip window in milliseconds. It is set to 100 on landing and 500 when input
        /// reverses. A value over 300 allows a backflip, over 100 shows the skid animation, and any
        /// value above 0 locks the facing.
        /// </summary>
        public float bfCounter;

        public Player(Vector3 position, Model model, Vector3 dimensions, Game1 game)
            : base(position, model, dimensions, game)
        {

        }

        public override void customUpdate(GameTime gameTime)
        {
            // Falling below the level's kill depth ends the run in Defeat.
            if (game.CurrentLevel != null)
            {
                if (Position.Y < game.CurrentLevel.killDepth)
                {
                    game.changeGameState(GameState.Defeat);
                }
            }

            // While hurt, the timer counts down and horizontal speed loses 5% per frame. When it
            // crosses zero it is clamped to zero and Defeat is requested.
            if (hurtTimer > 0)
            {
                hurtTimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (hurtTimer <= 0)
                {
                    hurtTimer = 0;
                    game.changeGameState(GameState.Defeat);
                }
                Velocity *= new Vector3(0.95f, 1f, 0.95f);
            }

            // All input handling is skipped while fading or hurt. This includes the updates of the
            // previous gamepad and ground states at the end of this block.
            if (!game.Fading && hurtTimer == 0)
            {
                // The floor at zero matters because the speed cap below checks for exactly zero.
                if(wallJumpTimer > 0)
                {
                    wallJumpTimer -= gameTime.ElapsedGameTime.Milliseconds;
                }
                if(wallJumpTimer < 0)
                {
                    wallJumpTimer = 0;
                }
                if (hurtTimer == 0 || game.Fading)
                {
                    gamePadState = GamePad.GetState(Game1.controllingPlayer);

                    // The forward component scales the camera forward by stick Y times ACCEL_SPEED
                    // on normal ground. It uses AIR_ACCEL_SPEED on slippery ground and in the air.
                    // For example, stick Y of 0.5 on ground gives 20 units along forward. Without
                    // input, the previous vector decays by the state's factor.
                    if (gamePadState.ThumbSticks.Left.Y != 0)
                    {
                        forwardVector = Game1.Camera.NormalizedForward;

                        if (playerGroundState == PlayerGroundState.OnGround)
                            forwardVector *= (gamePadState.ThumbSticks.Left.Y * ACCEL_SPEED);
                        else if (playerGroundState == PlayerGroundState.OnSlipperyGround)
                            forwardVector *= (gamePadState.ThumbSticks.Left.Y * AIR_ACCEL_SPEED);
                        else
                            forwardVector *= (gamePadState.ThumbSticks.Left.Y * AIR_ACCEL_SPEED);
                    }
                    else if (getKeyboardVector().Y != 0)
                    {
                        forwardVector = Game1.Camera.NormalizedForward;

                        if (playerGroundState == PlayerGroundState.OnGround)
                            forwardVector *= (getKeyboardVector().Y * ACCEL_SPEED);
                        else if (playerGroundState == PlayerGroundState.OnSlipperyGround)
                            forwardVector *= (getKeyboardVector().Y * AIR_ACCEL_SPEED);
                        else
                            forwardVector *= (getKeyboardVector().Y * AIR_ACCEL_SPEED);
                    }
                    else
                    {
                        if (playerGroundState == PlayerGroundState.OnGround)
                            forwardVector *= DEACCEL_SPEED;
                        else if (playerGroundState == PlayerGroundState.OnSlipperyGround)
                            forwardVector *= SLIP_DEACCEL_SPEED;
                        else
                            forwardVector *= AIR_DEACCEL_SPEED;
                    }

                    // The right component mirrors the forward one, using stick X along the
                    // camera's right axis.
                    if (gamePadState.ThumbSticks.Left.X != 0)
                    {
                        rightVector = Game1.Camera.NormalizedRight;

                        if (playerGroundState == PlayerGroundState.OnGround)
                            rightVector *= (gamePadState.ThumbSticks.Left.X * ACCEL_SPEED);
                        else if (playerGroundState == PlayerGroundState.OnSlipperyGround)
                            rightVector *= (gamePadState.ThumbSticks.Left.X * AIR_ACCEL_SPEED);
                        else
                            rightVector *= (gamePadState.ThumbSticks.Left.X * AIR_ACCEL_SPEED);
                    }
                    else if (getKeyboardVector().X != 0)
                    {
                        rightVector = Game1.Camera.NormalizedRight;

                        if (playerGroundState == PlayerGroundState.OnGround)
                            rightVector *= (getKeyboardVector().X * ACCEL_SPEED);
                        else if (playerGroundState == PlayerGroundState.OnSlipperyGround)
                            rightVector *= (getKeyboardVector().X * AIR_ACCEL_SPEED);
                        else
                            rightVector *= (getKeyboardVector().X * AIR_ACCEL_SPEED);
                    }
                    else
                    {
                        if (playerGroundState == PlayerGroundState.OnGround)
                            rightVector *= DEACCEL_SPEED;
                        else if (playerGroundState == PlayerGroundState.OnSlipperyGround)
                            rightVector *= SLIP_DEACCEL_SPEED;
                        else
                            rightVector *= AIR_DEACCEL_SPEED;
                    }

                    // Tiny leftovers are snapped to zero so the multiplicative decay actually
                    // reaches rest.
                    if (Math.Abs(forwardVector.X) < .01f)
                        forwardVector.X = 0;
                    if (Math.Abs(forwardVector.Z) < .01f)
                        forwardVector.Z = 0;
                    if (Math.Abs(rightVector.X) < .01f)
                        rightVector.X = 0;
                    if (Math.Abs(rightVector.Z) < .01f)
                        rightVector.Z = 0;

                    // Only the flat XZ parts are kept, so camera pitch never pushes the player
                    // vertically.
                    acceleration = new Vector3(forwardVector.X + rightVector.X, 0, forwardVector.Z + rightVector.Z);

                    // Both counters count down by elapsed milliseconds and are floored at zero
                    // rather than going negative.
                    if (dJumpCounter > 0)
                    {
                        if (dJumpCounter - gameTime.ElapsedGameTime.Milliseconds < 0)
                            dJumpCounter = 0;
                        else
                            dJumpCounter -= gameTime.ElapsedGameTime.Milliseconds;
                    }

                    if (bfCounter > 0)
                    {
                        if (bfCounter - gameTime.ElapsedGameTime.Milliseconds < 0)
                            bfCounter = 0;
                        else
                            bfCounter -= gameTime.ElapsedGameTime.Milliseconds;
                    }

                    // A landing opens a 100 ms double-jump window and sets `bfCounter` to 100.
                    // That blocks a new skid until it runs out and locks the facing briefly.
                    if (playerGroundState != PlayerGroundState.InAir && previousPlayerGroundState == PlayerGroundState.InAir)
                    {
                        inSpecialJump = false;
                        bfCounter = 100;
                        dJumpCounter = 100;
                        otherCue = game.audioManager.Play3DCue("s_land", this);
                    }

                    // A dot product of -0.8 or less means the input opposes the current velocity,
                    // so a 500 ms skid starts. This only happens when grounded and no window is
                    // already open.
                    if (Vector3.Dot(acceleration, Velocity) <= -.8f && bfCounter == 0 && playerGroundState != PlayerGroundState.InAir)
                    {
                        bfCounter = 500;
                    }

                    // On the press edge, a grounded jump is chosen by priority. A backflip comes
                    // first, but only in the first 200 ms of a skid. A double jump comes next,
                    // within 100 ms of landing. A normal jump is the fallback. The height is added
                    // to the current vertical velocity rather than replacing it.
                    if (gamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A != ButtonState.Pressed)
                    {
                        if (playerGroundState != PlayerGroundState.InAir)
                        {
                            if (bfCounter > 300)
                            {
                                Velocity += new Vector3(0, HEIGHT_BFLIP, 0);
                                playerJumpState = PlayerJumpState.BFlip;
                                inSpecialJump = true;
                                otherCue = game.audioManager.Play3DCue("bFlip", this);
                            }
                            else if (dJumpCounter > 0)
                            {
                                Velocity += new Vector3(0, HEIGHT_DJUMP, 0);
                                playerJumpState = PlayerJumpState.DJump;
                                otherCue = game.audioManager.Play3DCue("dJump", this);
                            }
                            else
                            {
                                Velocity += new Vector3(0, HEIGHT_JUMP, 0);
                                playerJumpState = PlayerJumpState.Jump;
                                otherCue = game.audioManager.Play3DCue("jump", this);
                            }

                        }
                        else if (playerWallState != PlayerWallState.None)
                        {
                            if (playerWallState == PlayerWallState.MaxX)
                            {
                                Velocity = new Vector3(-500, MAX_SPEED, 0);
                            }

                            else if (playerWallState == PlayerWallState.MinX)
                            {
                                Velocity = new Vector3(500, MAX_SPEED, 0);
                            }

                            else if (playerWallState == PlayerWallState.MaxZ)
                            {
                                Velocity = new Vector3(0, MAX_SPEED, -500);
                            }

                            else if (playerWallState == PlayerWallState.MinZ)
                            {
                                Velocity = new Vector3(0, MAX_SPEED, 500);
                            }

                            otherCue = game.audioManager.Play3DCue("jump", this);
                            playerJumpState = PlayerJumpState.WallJump;

                            maxVelocity = Velocity;
                            acceleration = Velocity;
                            inSpecialJump = true;
                            wallJumpTimer = WJUMP_DELAY;
                        }
                    }
                    else if (gamePadState.Buttons.A == ButtonState.Released && playerGroundState == PlayerGroundState.InAir && Velocity.Y > 0 && !inSpecialJump)
                    {
                        Velocity = new Vector3(Velocity.X, Velocity.Y * .9f, Velocity.Z);
                    }

                    // Pause triggers only on the press edge of Start.
                    if (gamePadState.Buttons.Start == ButtonState.Pressed)
                    {
                        if (previousGamePadState.Buttons.Start != ButtonState.Pressed)
                        {
                            game.pauseGame(gamePadState);
                            otherCue = game.audioManager.Play3DCue("s_button1", this);
                        }
                    }

                    // The Back button's press edge toggles the HUD.
                    if (gamePadState.Buttons.Back == ButtonState.Pressed)
                    {
                        if (previousGamePadState.Buttons.Back != ButtonState.Pressed)
                        {
                            game.ShowHUD = !game.ShowHUD;
                            otherCue = game.audioManager.Play3DCue("s_button2", this);
                        }
                    }

                    previousGamePadState = gamePadState;
                    previousPlayerGroundState = playerGroundState;
                }

            }
            // On the ground the cap follows the raw stick, so a partial tilt gives a lower cap. In
            // the air the stick is normalized, so any tilt allows full speed. With no input in the
            // air, the last branch produces a zero cap. That disables the clamp, so airborne
            // momentum is only reduced by AIR_DEACCEL_SPEED.
            if (gamePadState.ThumbSticks.Left != Vector2.Zero || getKeyboardVector() != Vector2.Zero)
            {
                if (playerGroundState != PlayerGroundState.InAir)
                {
                    maxVel = (Game1.Camera.NormalizedForward * gamePadState.ThumbSticks.Left.Y) + (Game1.Camera.NormalizedRight * gamePadState.ThumbSticks.Left.X);
                    if(maxVel == Vector3.Zero)
                    {
                        maxVel = (Game1.Camera.NormalizedForward * getKeyboardVector().Y) + (Game1.Camera.NormalizedRight * getKeyboardVector().X);
                    }
                }
                else
                {
                    Vector2 bitch = gamePadState.ThumbSticks.Left;

                    if (bitch == Vector2.Zero)
                    {
                        bitch = getKeyboardVector();
                    }

                    if (bitch != Vector2.Zero)
                    {
                        bitch.Normalize();
                    }

                    maxVel = (Game1.Camera.NormalizedForward * bitch.Y) + (Game1.Camera.NormalizedRight * bitch.X);
                }
            }
            else if (playerGroundState == PlayerGroundState.OnGround)
                maxVel *= DEACCEL_SPEED;
            else if (playerGroundState == PlayerGroundState.OnSlipperyGround)
                maxVel *= SLIP_DEACCEL_SPEED;
            else
            {
                absMaxVelocity = gamePadState.ThumbSticks.Left;

                if (absMaxVelocity == Vector2.Zero)
                {
                    absMaxVelocity = getKeyboardVector();
                }

                if (absMaxVelocity != Vector2.Zero)
                {
                    absMaxVelocity.Normalize();
                }

                maxVel = (Game1.Camera.NormalizedForward * absMaxVelocity.Y) + (Game1.Camera.NormalizedRight * absMaxVelocity.X);
            }

            // The snap keeps a near-zero axis from producing a tiny cap that would pin velocity
            // almost to zero.
            if (Math.Abs(maxVel.X) < .01f)
                maxVel.X = 0;
            if (Math.Abs(maxVel.Z) < .01f)
                maxVel.Z = 0;

            
            // For example, a half forward tilt along +X gives a `maxVel` X of 0.5, so
            // `maxVelocity` X is 200.
            maxVelocity = maxVel * MAX_SPEED;
            // Each axis with a nonzero cap is clamped into the band plus or minus its magnitude.
            // For example, a cap of -200 keeps `velocity.X` between -200 and 200. An axis with a
            // zero cap is left unclamped.
            if(wallJumpTimer == 0)
            {
                if (maxVelocity.X < 0)
                {
                    if (Velocity.X < maxVelocity.X)
                        velocity.X = maxVelocity.X;
                    if (Velocity.X > -maxVelocity.X)
                        velocity.X = -maxVelocity.X;
                }

                if (maxVelocity.X > 0)
                {
                    if (Velocity.X > maxVelocity.X)
                        velocity.X = maxVelocity.X;
                    if (Velocity.X < -maxVelocity.X)
                        velocity.X = -maxVelocity.X;
                }

                if (maxVelocity.Z < 0)
                {
                    if (Velocity.Z < maxVelocity.Z)
                        velocity.Z = maxVelocity.Z;
                    if (Velocity.Z > -maxVelocity.Z)
                        velocity.Z = -maxVelocity.Z;
                }

                if (maxVelocity.Z > 0)
                {
                    if (Velocity.Z > maxVelocity.Z)
                        velocity.Z = maxVelocity.Z;
                    if (Velocity.Z < -maxVelocity.Z)
                        velocity.Z = -maxVelocity.Z;
                }
            }
            

            // Touching a wall in the air quarters horizontal speed and caps descent at 150, which
            // gives the slow wall slide.
            if (playerWallState != PlayerWallState.None && playerGroundState == PlayerGroundState.InAir)
            {
                velocity.X *= .25f;
                velocity.Z *= .25f;
                if (Velocity.Y < -150)
                    velocity.Y = -150f;
            }

            // Near-zero horizontal motion is zeroed while vertical motion is kept.
            if (Math.Abs(Velocity.X) + Math.Abs(Velocity.Z) < .01f)
                Velocity = new Vector3(0, Velocity.Y, 0);

            // Gravity times WEIGHT is added per frame until terminal velocity is reached. On a
            // wall it stops at -160, which works together with the -150 cap above.
            if (playerWallState == PlayerWallState.None)
            {
                if (Velocity.Y > TERMINAL_VELOCITY)
                {
                    Velocity += (Game1.GRAVITY * WEIGHT);
                }
            }
            else if (Velocity.Y > -160)
            {
                Velocity += (Game1.GRAVITY * WEIGHT);
            }

            // Input adds this frame's acceleration. Without input, horizontal velocity is
            // multiplied by the friction factor for the current contact state.
            if (gamePadState.ThumbSticks.Left != Vector2.Zero || getKeyboardVector() != Vector2.Zero)
            {
                Velocity += acceleration;

            }
            else if (playerGroundState == PlayerGroundState.OnGround)
                Velocity *= new Vector3(DEACCEL_SPEED, 1, DEACCEL_SPEED);
            else if (playerGroundState == PlayerGroundState.OnSlipperyGround)
                Velocity *= new Vector3(SLIP_DEACCEL_SPEED, 1, SLIP_DEACCEL_SPEED);
            else
                Velocity *= new Vector3(AIR_DEACCEL_SPEED, 1, AIR_DEACCEL_SPEED); 

            // Milliseconds are converted to seconds, so a 16 ms frame moves by 0.016 times the
            // velocity.
            deltaTime = (float)(gameTime.ElapsedGameTime.Milliseconds / 1000.0);

            // Movement happens before collision tests, so overlaps created here are pushed out by
            // `onCollision` later in this frame.
            Move(Velocity * deltaTime);

            // The facing is locked while skidding, sliding down a wall, hurt, or fading.
            if (bfCounter > 0 || (playerWallState != PlayerWallState.None && playerGroundState == PlayerGroundState.InAir && Velocity.Y < 0) || hurtTimer > 0 || game.Fading)
            {
                fixedDirection = true;
            }
            else
            {
                fixedDirection = false;
            }

            // The heading only changes while there is input. In free air with no wall contact, the
            // Direction is left unchanged.
            if (gamePadState.ThumbSticks.Left != Vector2.Zero || getKeyboardVector() != Vector2.Zero)
            {
                if (playerGroundState != PlayerGroundState.InAir || playerWallState != PlayerWallState.None)
                {
                    // On a wall the heading points mostly away from it. For a MaxX wall it is
                    // (-50,0,1), whose small second component keeps the heading off an exact axis.
                    if (fixedDirection)
                    {
                        if (playerWallState != PlayerWallState.None && playerGroundState == PlayerGroundState.InAir)
                        {
                            if (playerWallState == PlayerWallState.MaxX)
                            {
                                Direction = new Vector3(-50, 0, 1);
                            }
                            else if (playerWallState == PlayerWallState.MinX)
                            {
                                Direction = new Vector3(50, 0, 1);
                            }
                            else if (playerWallState == PlayerWallState.MaxZ)
                            {
                                Direction = new Vector3(1, 0, -50);
                            }

                            else if (playerWallState == PlayerWallState.MinZ)
                            {
                                Direction = new Vector3(1, 0, 50);
                            }

                        }
                        else if (bfCounter > 0)
                        {
                            Direction = acceleration;
                        }
                    }
                    else
                    {
                        Direction = Velocity;
                    }
                }



                // The yaw is atan2(x, z), so (0,0,1) gives 0 and (1,0,0) gives pi/2. Turning is
                // limited to 0.5 radians per frame, but a fixed direction snaps instantly.
                Vector2 flat = new Vector2(Direction.X, Direction.Z);
                float desiredRotation = (float)Math.Atan2(flat.X, flat.Y);

                float difference = WrapAngle(desiredRotation - rotationY);
                difference = MathHelper.Clamp(difference, -.5f, .5f);

                rotationY = WrapAngle(rotationY + difference);
                if (fixedDirection)
                    rotationY = desiredRotation;
            }

            // The contact states are cleared here and set again only by `onCollision`. A frame
            // with no contact therefore leaves the player airborne.
            playerGroundState = PlayerGroundState.InAir;
            playerWallState = PlayerWallState.None;

            // Every live entity is tested, and its Shadowed flag is refreshed from its position
            // under the player.
            foreach (Entity3D e in EntityFactory.Entities)
            {
                if (e.Alive)
                {
                    adjVector = checkForCollisions(e);
                    if (adjVector != Vector3.Zero)
                    {
                        onCollision(e, adjVector);
                    }
                    e.Shadowed = isEntityUnderPlayer(e);
                }
            }

            // The hurt animation plays while the hurt timer runs, when the player is within
            // DEATH_DELAY units above the kill depth, or when the screen is fading without a
            // victory. The death sound plays once, "fall" near the kill depth and "hurt"
            // otherwise.
            if (hurtTimer > 0 || Position.Y < game.CurrentLevel.killDepth + DEATH_DELAY || (game.Fading && !victory))
            {

                playAnimation("Hurt", true);

                if (deathSoundPlayed == false && !game.Fading)
                {
                    if (Position.Y < game.CurrentLevel.killDepth + DEATH_DELAY)
                    {
                        otherCue = game.audioManager.Play3DCue("fall", this);
                    }
                    else
                    {
                        otherCue = game.audioManager.Play3DCue("hurt", this);
                    }
                    deathSoundPlayed = true;
                }
            }
            else if (playerGroundState != PlayerGroundState.InAir)
            {
                // On the ground, skid outranks run, and run outranks idle.
                if (bfCounter > 100)
                {
                    playAnimation("Skid", false);
                }
                else if (gamePadState.ThumbSticks.Left != Vector2.Zero || getKeyboardVector() != Vector2.Zero)
                {
                    playAnimation("Run", true);
                }
                else
                    playAnimation("Idle", true);
            }
            else if (playerWallState != PlayerWallState.None && Velocity.Y < 0)
            {
                // In the air, a downward wall contact shows the slide, rising shows the animation
                // of the last jump type, and anything else falls.
                playAnimation("WallSlide", false);
            }
            else if (Velocity.Y > 0)
            {
                if (playerJumpState == PlayerJumpState.Jump)
                {
                    playAnimation("Jump", false);
                }
                else if (playerJumpState == PlayerJumpState.DJump)
                {
                    playAnimation("DJump", false);
                }
                else if (playerJumpState == PlayerJumpState.BFlip)
                {
                    playAnimation("BFlip", false);
                }
                else
                {
                    playAnimation("WallJump", false);
                }
            }

            else
                playAnimation("Fall", false);

            // The looping step cue is created once while walking on the ground. It is stopped
            // immediately and released as soon as that condition fails.
            if (!game.Fading && hurtTimer == 0 && playerGroundState != PlayerGroundState.InAir
                && (gamePadState.ThumbSticks.Left != Vector2.Zero || getKeyboardVector() != Vector2.Zero))
            {
                //If the walking cue hasn't been instantiated, we start it here.
                if (walkingCue == null)
                    walkingCue = game.audioManager.Play3DCue("s_step", this);     
            }
            else
            {
                //If the user is no longer moving, we make the walking sound stop.
                if (walkingCue != null)
                {
                    walkingCue.Stop(AudioStopOptions.Immediate);
                    walkingCue = null;
                }
            }
            // The base update runs last, after position and animation are settled.
            base.customUpdate(gameTime);
        }

        /// <summary>
        /// Returns true when the footprints overlap on X and Z and the other entity's centre is
        /// below the player's centre.
        /// </summary>
        private bool isEntityUnderPlayer(Entity3D other)
        {
            if (other.Position.Y < Position.Y
                && MinX < other.MaxX && MaxX > other.MinX
                && MinZ < other.MaxZ && MaxZ > other.MinZ)
                return true;
            return false;
        }

        /// <summary>
        /// Uses an axis-aligned box overlap, where touching edges do not count. For each axis it
        /// takes the signed distance that would move the player out on its side of the other
        /// entity's centre. It keeps the smallest magnitude and returns that axis scaled by it. For
        /// example, distances of -1 on X, 3 on Y and 5 on Z give (-1,0,0). Because the comparisons
        /// are strict, ties favour X, then Y.
        /// </summary>
        private Vector3 checkForCollisions(Entity3D other)
        {

            Vector3 adjVector = Vector3.Zero;
            if (MinX < other.MaxX && MaxX > other.MinX && MinY < other.MaxY
                && MaxY > other.MinY && MinZ < other.MaxZ && MaxZ > other.MinZ)
            {
                float distance;

                float smallest = 0;

                if (Position.X < other.Position.X)
                {
                    distance = other.MinX - MaxX;
                }
                else
                {
                    distance = other.MaxX - MinX;
                }

                smallest = distance;
                adjVector = new Vector3(1, 0, 0);

                if (Position.Y < other.Position.Y)
                {
                    distance = other.MinY - MaxY;
                }
                else
                {
                    distance = other.MaxY - MinY;
                }

                if (Math.Abs(distance) < Math.Abs(smallest))
                {
                    smallest = distance;

                    adjVector = new Vector3(0, 1, 0);

                }

                if (Position.Z < other.Position.Z)
                {
                    distance = other.MinZ - MaxZ;
                }
                else
                {
                    distance = other.MaxZ - MinZ;
                }

                if (Math.Abs(distance) < Math.Abs(smallest))
                {
                    smallest = distance;

                    adjVector = new Vector3(0, 0, 1);

                }


                adjVector *= smallest;

                return adjVector;
            }
            return adjVector;
        }

        /// <summary>
        /// Applies one contact's effects, then pushes the player out by `adjVector`. Some cases
        /// return early and skip that push: hazards, inactive phasing platforms, the end zone,
        /// bounces, and vertical contacts that are moving away.
        /// </summary>
        private void onCollision(Entity3D other, Vector3 adjVector)
        {
            if (other is Platform)
            {
                if (((Platform)other).PlatformType == PlatformType.Death)
                {
                    // A hazard acts only when not already hurt. It pushes out by twice the
                    // overlap, starts the DEATH_DELAY countdown and reverses velocity. It also
                    // sets `inSpecialJump`, so releasing A cannot shorten the rebound.
                    if (hurtTimer == 0)
                    {
                        Move(adjVector * 2);

                        hurtTimer = DEATH_DELAY;
                        
                        acceleration = Vector3.Zero;
                        Velocity = -Velocity;
                        inSpecialJump = true;
                    }
                    return;
                }
                
            }
            // A phasing platform that is not active is ignored completely.
            if(other is Platform_Phasing)
            {
                if(!((Platform_Phasing)other).Active)
                {
                    return;
                }
            }
            // Reaching the end zone clears the motion state and requests Victory. `victory` stops
            // the fade from showing the hurt animation.
            if (other is Platform_EndZone) //Completing a level
            {
                endLevelReset();
                game.changeGameState(GameState.Victory);
                victory = true;
                return;
            }

            if (adjVector.Y != 0 && other is Platform) //If the player is landing on a platform
            {
                // Landing on top of a bouncy platform sets vertical speed to the backflip height
                // and skips the push-out for this contact.
                if (((Platform)other).PlatformType == PlatformType.Bouncy && adjVector.Y > 0)
                {
                    velocity.Y = (HEIGHT_BFLIP);
                    otherCue = game.audioManager.Play3DCue("dJump", this);
                    return;

                }
                else
                {
                    // The carried offset is the platform's velocity applied once per frame,
                    // without scaling by elapsed time.
                    if (other.Velocity != Vector3.Zero) //To make the player rise with a vertically moving flatform
                    {
                        Move(other.Velocity);
                    }
                }
                // When vertical velocity already points away from the platform by more than the
                // overlap, the contact is dropped for this frame.
                if ((adjVector.Y < 0 && Velocity.Y < adjVector.Y) 
                    || (adjVector.Y > 0 && Velocity.Y > adjVector.Y) ) //If the platform is lower than the player adjVector.Y < 0 or velocity is greater than adjVector
                 {
                    return;
                }

                // Vertical velocity is zeroed on any kept vertical contact, whether landing or
                // bumping a ceiling.
                Velocity = new Vector3(Velocity.X, 0, Velocity.Z);

                // A positive Y push means the player is standing on top. Only then is the ground
                // state set and the platform's own triggers run.
                if (adjVector.Y > 0) //If the entity we're colliding with is underneath us
                {
                    if (((Platform)other).PlatformType == PlatformType.Slippery)
                    {
                        playerGroundState = PlayerGroundState.OnSlipperyGround;
                    }
                    else
                    {
                        playerGroundState = PlayerGroundState.OnGround;
                    }
                    if(other is Platform_Moving)
                    {
                        if (((Platform_Moving)other).readyToMove())
                            ((Platform_Moving)other).startMoving();
                    }
                    if(other is Platform_Phasing)
                    {
                        if (((Platform_Phasing)other).readyToPhase())
                            ((Platform_Phasing)other).startPhasing();
                    }

                    // A flat conveyor moves the player by its direction each frame while the
                    // player stands on it.
                    if(other is Platform_Conveyor)
                    {
                        if(((Platform_Conveyor)other).ConveyorDirection.Y == 0)
                        {
                            Move(((Platform_Conveyor)other).ConveyorDirection);
                        }
                    }
                }

            }
            // A negative X push means the wall is on the player's +X side. The wall state is set
            // only when the player accelerates into the wall, above SLIP_FACTOR in the air or 15
            // on the ground. A vertical conveyor lifts the player along its Y direction.
            if (adjVector.X != 0) //If the players being blocked by a platform on the x-axis
            {
                if (other is Platform)
                {
                    if (playerGroundState == PlayerGroundState.InAir)
                    {
                        if (adjVector.X < 0 && acceleration.X > SLIP_FACTOR)
                        {
                            playerWallState = PlayerWallState.MaxX;
                        }
                        else if (adjVector.X > 0 && acceleration.X < -SLIP_FACTOR)
                        {
                            playerWallState = PlayerWallState.MinX;
                        }
                    }
                    else
                    {
                        if (adjVector.X < 0 && acceleration.X > 15)
                        {
                            playerWallState = PlayerWallState.MaxX;
                        }
                        else if (adjVector.X > 0 && acceleration.X < -15)
                        {
                            playerWallState = PlayerWallState.MinX;
                        }
                    }
                    if(other is Platform_Conveyor)
                    {
                        if (((Platform_Conveyor)other).ConveyorDirection.Y != 0)
                        {
                            Move(new Vector3(0, ((Platform_Conveyor)other).ConveyorDirection.Y, 0));
                        }
                    }
                }
            }

            // The Z axis uses the same rules as X, with the MaxZ and MinZ wall states.
            if (adjVector.Z != 0) //If the player is being blocked by a platform on the z-axis
            {
                if (other is Platform)
                {
                    if (playerGroundState == PlayerGroundState.InAir)
                    {
                        if (adjVector.Z < 0 && acceleration.Z > SLIP_FACTOR)
                        {
                            playerWallState = PlayerWallState.MaxZ;
                        }
                        else if (adjVector.Z > 0 && acceleration.Z < -SLIP_FACTOR)
                        {
                            playerWallState = PlayerWallState.MinZ;
                        }
                    }
                    else
                    {
                        if (adjVector.Z < 0 && acceleration.Z > 15)
                        {
                            playerWallState = PlayerWallState.MaxZ;
                        }
                        else if (adjVector.Z > 0 && acceleration.Z < -15)
                        {
                            playerWallState = PlayerWallState.MinZ;
                        }
                    }
                    if (other is Platform_Conveyor)
                    {
                        if (((Platform_Conveyor)other).ConveyorDirection.Y != 0)
                        {
                            Move(new Vector3(0, ((Platform_Conveyor)other).ConveyorDirection.Y, 0));
                        }
                    }
                }
            }
            // The push-out is applied last, after any carrying moves above.
            Move(adjVector);

        }

        /// <summary>
        /// Adds or subtracts full turns until the angle lies between -pi and pi. For example, 4
        /// becomes about -2.28.
        /// </summary>
        static float WrapAngle(float radians)
        {
            while (radians < -MathHelper.Pi)
            {
                radians += MathHelper.TwoPi;
            }
            while (radians > MathHelper.Pi)
            {
                radians -= MathHelper.TwoPi;
            }
            return radians;
        }

        /// <summary>
        /// Stops horizontal motion, faces the start rotation and clears the hurt and special-jump
        /// state before the Victory state is entered.
        /// </summary>
        private void endLevelReset()
        {
            Velocity = new Vector3(0, Velocity.Y, 0);
            rotationY = 3.14f;
            hurtTimer = 0;
            inSpecialJump = false;
            fixedDirection = false;
        }

        /// <summary>
        /// Clears the motion, facing, hurt, victory and death-sound state and resets the camera.
        /// </summary>
        public override void Reset()
        {
            Velocity = Vector3.Zero;
            rotationY = 3.14f;
            inSpecialJump = false;
            fixedDirection = false;
            hurtTimer = 0;
            Game1.Camera.Reset();
            victory = false;
            deathSoundPlayed = false;
        }

        private Vector2 getKeyboardVector()
        {
            Vector2 toReturn = Vector2.Zero;
            return toReturn;
        }

    }
}

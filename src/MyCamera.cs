    /*
     * Orbits a chase camera around a point 32 units above the player. The right thumbstick changes
     * the orbit's vertical and horizontal angles and its zoom, which together give a desired
     * position, and a damped spring pulls the actual position toward it each frame. LookAt aims
     * the camera from its current position at the target and also keeps a right vector measured
     * from the desired position, exposed flattened through NormalizedRight. The view matrix is
     * rebuilt from the result, while the projection is fixed at construction.
     */
    using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace _3D_Platformer
{
    public class MyCamera
    {

        // Constrain the camera to a specific angle range.
        const float verticalAngleMin = 0.75f;
        const float verticalAngleMax = 1.3659099f;

        // The camera can zoom in to a minimum of 0.1 units.
        const float zoomMin = .1f;

        // And zoom out to a maximum of 5000.
        const float zoomMax = 5000f;

        float verticalAngle = verticalAngleMax;
        float horizontalAngle;
        float zoom = 275f;
        GamePadState gamePadState;
        Vector3 desiredPosition;

        public Vector3 absRight = Vector3.Zero;
        public Vector3 Velocity;
        public Matrix rotation = Matrix.Identity;
        public Vector3 Position = Vector3.Zero;
        public Vector3 targetPosition = Vector3.Zero;
        public Matrix viewMatrix = Matrix.Identity;
        public Matrix projectionMatrix = Matrix.Identity;

        float stiffness = 4500f;
        float damping = 1000f;
        float mass = 15f;
        Game1 game;

        public MyCamera(float FOV, float screenWidth, float screenHeight, float nearPlane, float farPlane, Game1 game)
        {
            // Guards the aspect-ratio division and the projection's near plane; a width or height
            // below float.Epsilon, or a near plane under 0.1, throws.
            if (screenHeight < float.Epsilon)
                throw new Exception("screenHeight cannot be zero or a negative value");
            if (screenWidth < float.Epsilon)
                throw new Exception("screenWidth cannot be zero or a negative value");
            if (nearPlane < zoomMin)
                throw new Exception("nearPlane must be greater than 0.1");
            projectionMatrix = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(FOV),
                screenWidth / screenHeight, nearPlane, farPlane);
            this.game = game;
        }

        public Vector3 NormalizedForward
        {
            get
            {
                // Drops the vertical part so the vector lies on the ground plane; the zero check
                // skips normalizing when the camera looks straight down, which would otherwise
                // divide by a zero length.
                Vector3 v = rotation.Forward;
                v.Y = 0;
                if (v != Vector3.Zero)
                    v.Normalize();
                return v;
            }
        }
        public Vector3 NormalizedRight
        {
            get
            {
                Vector3 v = absRight;
                v.Y = 0;
                if (v != Vector3.Zero)
                    v.Normalize();
                return v;
            }
        }

        public void customUpdate(GameTime gameTime)
        {
            // Outside the Playing state the camera neither reads input nor moves, so it keeps its
            // last matrices.
            if (game.GameState != GameState.Playing)
            {
                return;
            }

            if (Game1.Player != null)
            {
                targetPosition = new Vector3(Game1.Player.Position.X, Game1.Player.Position.Y + 32, Game1.Player.Position.Z);
            }
            else
            {
                targetPosition = Vector3.Zero;
            }

            gamePadState = GamePad.GetState(Game1.controllingPlayer);
            // Pulling the stick down lowers the angle and, while it is still at or above the
            // minimum, lengthens the zoom: a Y of -1 gives -0.02 radians and +20 units per frame.
            // Pushing up does the reverse until the maximum. The check runs before the clamp
            // below, so the frame that crosses a limit still zooms.
            if (gamePadState.ThumbSticks.Right.Y <= -0.1f)
            {
               verticalAngle += 0.02f * gamePadState.ThumbSticks.Right.Y;
                if (verticalAngle >= verticalAngleMin)
                {
                    zoom -= 20f * gamePadState.ThumbSticks.Right.Y;
                }
            }
            else if (gamePadState.ThumbSticks.Right.Y >= 0.1f)
            {
                verticalAngle += 0.02f * gamePadState.ThumbSticks.Right.Y;
                if (verticalAngle <= verticalAngleMax)
                {
                    zoom -= 20f * gamePadState.ThumbSticks.Right.Y;
                }

            }

            if (gamePadState.ThumbSticks.Right.X >= 0.1f || gamePadState.ThumbSticks.Right.X <= -0.1f)
            {
                if (game.InvertedCamera)
                {
                    horizontalAngle += 0.05f * gamePadState.ThumbSticks.Right.X;
                }
                else
                {
                    horizontalAngle -= 0.05f * gamePadState.ThumbSticks.Right.X;
                }
            }

            // Clamping after input discards any overshoot from this frame.
            verticalAngle = MathHelper.Clamp(verticalAngle, verticalAngleMin, verticalAngleMax);

            // Wraps by one turn per frame, which is enough because a full stick changes the angle
            // by only 0.05 radians per update.
            if (horizontalAngle > MathHelper.TwoPi)
                horizontalAngle -= MathHelper.TwoPi;     // subtract 2pi radians off the angle
            else if (horizontalAngle < 0)
                horizontalAngle += MathHelper.TwoPi;       // add 2pi radians on to the angle.

            zoom = MathHelper.Clamp(zoom, zoomMin, zoomMax);
            // Starts the offset straight up and tilts it about X: with zoom 275 at the maximum
            // angle of about 1.366 radians the offset becomes roughly (0, 56, 269) before the Y
            // rotation swings it around the target.
            Vector3 cameraPosition = new Vector3(0, zoom, 0);
            cameraPosition = Vector3.Transform(cameraPosition, 
                                Matrix.CreateRotationX(verticalAngle));
            cameraPosition = Vector3.Transform(cameraPosition, 
                                Matrix.CreateRotationY(horizontalAngle));
            // Both the desired position and the look-at point sit 25 units above the target, so
            // with a player present the camera aims 57 units above the player's position.
            desiredPosition = cameraPosition + targetPosition + new Vector3(0, 25, 0);

            LookAt(targetPosition + new Vector3(0, 25, 0));
            viewMatrix = Matrix.CreateLookAt(Position, Position + rotation.Forward,rotation.Up);
            UpdateWorldPositions();
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Spring step: with stiffness 4500, damping 1000 and mass 15, a 10-unit stretch from
            // rest gives an acceleration of -3000 along the stretch, so at 1/60 s the velocity
            // becomes -50 and the camera moves about 0.83 units toward the desired point.
            Vector3 stretch = Position - desiredPosition;

            Vector3 force = -stiffness * stretch - damping * Velocity;
            Vector3 acceleration = force / mass;
            Velocity += acceleration * elapsed;

            Position += Velocity * elapsed;
            // Rebuilds the view from the newly integrated position, using the orientation LookAt
            // computed from the previous one.
            UpdateMatrices();
        }

        public void LookAt(Vector3 targetPos)
        {
            // The first pass aims from the desired position only to derive absRight, so that
            // vector ignores the spring's lag.
            Vector3 forward = targetPos - desiredPosition;
            if (forward != Vector3.Zero)
                forward.Normalize();
            rotation.Forward = forward;

            Vector3 tempUp = Vector3.UnitY;

            // When forward is exactly vertical, crossing it with UnitY would give a zero right
            // vector, so UnitZ is used instead.
            if (rotation.Forward.Y == tempUp.Y || rotation.Forward.Y == -tempUp.Y)
                tempUp = Vector3.UnitZ;
            absRight = Vector3.Cross(rotation.Forward, tempUp);

            // The second pass aims from the actual position and sets the orientation used for the
            // view; Up is rebuilt from Right and Forward so that all three stay perpendicular.
            forward = targetPos - Position;
            if (forward != Vector3.Zero)
                forward.Normalize();
            rotation.Forward = forward;

            tempUp = Vector3.UnitY;
            if (rotation.Forward.Y == tempUp.Y || rotation.Forward.Y == -tempUp.Y)
                tempUp = Vector3.UnitZ;
            rotation.Right = Vector3.Cross(rotation.Forward, tempUp);
            rotation.Up = Vector3.Cross(rotation.Right, rotation.Forward);
        }

        void UpdateWorldPositions()
        {
            Matrix cameraRotation = Matrix.Identity;
            cameraRotation.Forward = Game1.Player.Direction;
            cameraRotation.Up = Vector3.Up;
            
            cameraRotation.Right = Vector3.Cross(Vector3.Up, Game1.Player.Direction);
        }

        void UpdateMatrices()
        {
            viewMatrix = Matrix.CreateLookAt(Position, Position + rotation.Forward, rotation.Up);
        }

        public void Reset()
        {
            // The reset zoom is 300, not the initial 275; snapping Position onto the last desired
            // position means the spring starts with no stretch.
            zoom = 300;
            horizontalAngle = 0;
            verticalAngle = verticalAngleMax;
            Position = desiredPosition;
        }
    }
}

/*
 * Represents a placed 3D object as a model plus an axis-aligned box centred on its position. The
 * six min/max bounds are recomputed whenever the position changes through Move or Teleport, which
 * after construction are the only ways to change it, so the box always matches the position. The
 * spawn position is kept so Reset can return there. Subclasses extend customUpdate and Reset and
 * share the protected velocity and game reference.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace _3D_Platformer
{
    public class Entity3D : IAudioEmitter
    {
        Model model;

        /// <summary>
        /// Box bounds cached from position and dimensions; for example position (0,5,0) with
        /// dimensions (10,20,10) gives Y from -5 to 15 and X from -5 to 5.
        /// </summary>
        float minX;
        float maxX;
        float minY;
        float maxY;
        float minZ;
        float maxZ;
        float opacity = 1;

        Vector3 position;
        Vector3 dimensions;
        /// <summary>
        /// Captured once in the constructor; Move and Teleport leave it unchanged, so Reset always
        /// returns to the spawn point.
        /// </summary>
        Vector3 startPosition;

        protected Vector3 velocity;
        protected Game1 game;

        public bool Alive;

        public Texture2D Texture;
        public float rotationY;
        public float rotationZ;
        public bool spinning;
        public bool Shadowed;
        public Matrix RotationMatrix = Matrix.Identity;

        Vector3 forward = Vector3.One;
        Vector3 up = Vector3.One;

        public Entity3D(Vector3 position, Model model, Vector3 dimensions, Game1 game)
        {
            this.game = game;
            velocity = Vector3.Zero;

            this.position = position;
            startPosition = position;

            this.model = model;
            this.dimensions = dimensions;
            CalculateMinMaxXYZ();

            // Takes the texture of the first effect of the first mesh; the cast throws if that
            // effect is not a BasicEffect, and the indexing throws if the model has no mesh or
            // effect.
            this.Texture = ((BasicEffect)(model.Meshes[0].Effects[0])).Texture;

            Alive = true;
        }

        public float MinX
        {
            get { return minX; }
        }
        public float MaxX
        {
            get { return maxX; }
        }
        public float MinY
        {
            get { return minY; }
        }
        public float MaxY
        {
            get { return maxY; }
        }
        public float MinZ
        {
            get { return minZ; }
        }
        public float MaxZ
        {
            get {  return maxZ; }
        }
        public Vector3 Velocity
        {
            get { return velocity; }
            set { velocity = value; }
        }
        public Vector3 Position
        {
            get { return position; }
        }
        public Model Model
        {
            get { return model; }
        }
        public float Opacity
        {
            get { return opacity; }
            // Values outside 0..1 are clamped rather than rejected, so 1.5 stores 1 and -0.2
            // stores 0.
            set
            {
                if(value > 1)
                {
                    value = 1;
                }

                if (value < 0)
                {
                    value = 0;
                }

                opacity = value;

            }
        }
        public Vector3 Forward
        {
            get { return forward; }
            set { forward = value; }
        }
        public Vector3 Up
        {
            get { return up; }
            set { up = value; }
        }
       
        private void CalculateMinMaxXYZ()
        {
            // Each axis extends half the dimension either side of the centre, giving the box that
            // Utility's collision check compares.
            minX = position.X - (dimensions.X / 2);
            maxX = position.X + (dimensions.X / 2);
            minY = position.Y - (dimensions.Y / 2);
            maxY = position.Y + (dimensions.Y / 2);
            minZ = position.Z - (dimensions.Z / 2);
            maxZ = position.Z + (dimensions.Z / 2);
            
        }
        public void Move(Vector3 adjVector)
        {
            position = position + adjVector;
            CalculateMinMaxXYZ();
        }
        public void Teleport(Vector3 newPosition)
        {
            position = newPosition;
            CalculateMinMaxXYZ();
        }
        public virtual void customUpdate(GameTime gameTime)
        {
            if (spinning)
            {
                // Adds 0.001 radians per elapsed millisecond to both angles, about one radian per
                // second of game time; the angles are not wrapped here.
                rotationY += (gameTime.ElapsedGameTime.Milliseconds * 0.001f);
                rotationZ += (gameTime.ElapsedGameTime.Milliseconds * 0.001f);
            }
        }
        protected void PointTowardsMovementDirection(Vector3 Direction)
        {
            // With the eye at the origin, CreateLookAt yields a pure rotation into a view facing
            // Direction; transposing a rotation inverts it, giving a world orientation whose
            // forward points along Direction.
            RotationMatrix = Matrix.CreateLookAt(Vector3.Zero, Direction, Vector3.Up);
            RotationMatrix = Matrix.Transpose(RotationMatrix);
        }

        public virtual void Reset()
        {
            // Goes through Teleport so the bounds follow the restored position.
            Teleport(startPosition);
        }
    }
}

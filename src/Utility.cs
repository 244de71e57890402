using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace _3D_Platformer
{
    public class Utility
    {
        /// <summary>
        /// Wrapper around CheckForCollisions which uses teh player's position every time
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public static Vector3 checkForCollisionWithPlayer(Entity3D other)
        {
            return checkForCollisions(Game1.Player, other);
        }

        /// <summary>
        /// Check for collisions between 2 orthogonal boxes
        /// </summary>
        /// <param name="object1">
        /// The entity3D that will be moved (or not moved!)
        /// </param>
        /// <param name="object2">
        /// The other entity3D that will remain static
        /// </param>
        /// <returns>
        /// Adjustment to be applied to object1. Returns 0,0,0 if no collision was found
        /// </returns>
        public static Vector3 checkForCollisions(Entity3D object1, Entity3D object2)
        {
            Vector3 returnVector = Vector3.Zero;
            // Strict inequalities mean boxes whose faces only touch (max == min) do not collide.
            if (object1.MinX < object2.MaxX && object1.MaxX > object2.MinX && //X axis
                object1.MinY < object2.MaxY && object1.MaxY > object2.MinY && //Y axis
                object1.MinZ < object2.MaxZ && object1.MaxZ > object2.MinZ)//Z axis
            {
                //Collision found, figure out least intrusive axis and vector

                float leastIntrusion;
                float currentIntrusion = 0;

                //Get X component
                if (object1.Position.X < object2.Position.X)
                {
                    leastIntrusion = (object2.MinX - object1.MaxX);
                }
                else
                {
                    leastIntrusion = (object2.MaxX - object1.MinX);
                }
                currentIntrusion = leastIntrusion;
                returnVector = new Vector3(1,0,0);


                //Check Y Component
                if (object1.Position.Y < object2.Position.Y)
                {
                    leastIntrusion = (object2.MinY - object1.MaxY);
                }
                else
                {
                    leastIntrusion = (object2.MaxY - object1.MinY);
                }
                // Picks the axis with the smallest overlap. Ties keep the earlier axis, in the
                // order X, Y, Z.
                if (Math.Abs(leastIntrusion) < Math.Abs(currentIntrusion))
                {
                    currentIntrusion = leastIntrusion;
                    returnVector = new Vector3(0,1,0);
                }

                //Check Z component
                if (object1.Position.Z < object2.Position.Z)
                {
                    leastIntrusion = (object2.MinZ - object1.MaxZ);
                }
                else
                {
                    leastIntrusion = (object2.MaxZ - object1.MinZ);
                }
                if (Math.Abs(leastIntrusion) < Math.Abs(currentIntrusion))
                {
                    currentIntrusion = leastIntrusion;
                    returnVector = new Vector3(0, 0, 1);
                }

                // Only one component is nonzero. Example: player X 8..12 at centre 10 against a
                // wall at 11..15 with centre 13 gives (-1,0,0) if X is the smallest overlap.
                returnVector = returnVector * currentIntrusion;

                return returnVector;
            }
            return returnVector;
        }

    }
}

/*
 * Defines a normal-type platform that stores a conveyor vector: the given direction, normalized,
 * then scaled per axis by (3.5, 10, 3.5).
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace _3D_Platformer
{
    public class Platform_Conveyor : Platform
    {
        public Vector3 ConveyorDirection;
        Vector3 conveyorSpeed = new Vector3(3.5f, 10, 3.5f);

        public Platform_Conveyor(Vector3 position, Model model, Vector3 dimensions, Vector3 conveyorDirection, Game1 game)
            : base(position, model, dimensions, PlatformType.Normal, game)
        {
            ConveyorDirection = conveyorDirection;
            // A zero vector is skipped because normalizing it would give NaN components. For
            // example, (2, 0, 0) becomes (1, 0, 0) and then (3.5, 0, 0).
            if (ConveyorDirection != Vector3.Zero)
                ConveyorDirection.Normalize();
            ConveyorDirection *= conveyorSpeed;
        }
    }
}

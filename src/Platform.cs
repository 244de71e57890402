/*
 * An Entity3D that also carries a PlatformType, given at construction; the moving and phasing
 * platforms build on it.
 */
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
            // The setter lets the type change after construction.
            set { platformType = value; }

        }


    } // End Platform class


    
}

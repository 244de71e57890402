/*
 * Default level data, with spawn point, depth, rim colour and music name as public fields that
 * subclasses can overwrite, plus hooks whose base populateLevel only moves the player to the spawn
 * point.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace _3D_Platformer
{
    public class Level
    {
        protected Game1 game;

        public Vector3 startPosition = Vector3.Zero;

        public int killDepth = -1000;

        public Color RimLightColour = Color.White;

        public string levelMusic = "Silence";

        public Level(Game1 game)
        {
            this.game = game;
        }

        public virtual void populateLevel()
        {
            // Uses the static player, so it must exist before this runs.
            Game1.Player.Teleport(startPosition);
        }
        
        public virtual void customUpdate(GameTime gameTime)
        {
        }
        
    }
}

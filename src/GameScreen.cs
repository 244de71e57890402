/*
 * Base for screens, holding the game reference and three do-nothing hooks that subclasses override
 * for loading, updating and drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace _3D_Platformer
{
    public class GameScreen
    {
        protected Game1 game;

        public GameScreen(Game1 game)
        {
            this.game = game;
            // Runs the override before the subclass constructor body.
            customLoadContent();
        }

        public virtual void customLoadContent() { }
        public virtual void customUpdate(GameTime gameTime) { }
        public virtual void customDraw(SpriteBatch spriteBatch) { }
    }
}

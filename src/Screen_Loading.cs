/*
 * Shows a full-screen loading image while it counts down, builds the current level and places the
 * player at its start, then switches the game to Playing. customUpdate steps through its phases
 * using loadTimer and loaded and does nothing while the game is fading.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace _3D_Platformer
{
    public class Screen_Loading : GameScreen
    {
        Texture2D loading;
        float loadTimer = 1200;
        bool loaded = false;

        public Screen_Loading(Game1 game)
            : base( game )
        {
        }

        public override void customLoadContent()
        {
            loading = game.Content.Load<Texture2D>("Menus/Loading/loading");
        }

        public override void customUpdate(GameTime gameTime)
        {
            if (game.Fading)
            {
                return;
            }

            // In the first phase, 1200 ms counts down before anything is built.
            if (loadTimer > 0)
            {
                loadTimer -= gameTime.ElapsedGameTime.Milliseconds;
            }
            else if(!loaded)
            {
                // The loaded flag makes this branch run once, so the level is populated and the
                // player teleported a single time.
                if (game.CurrentLevel != null)
                {
                    game.CurrentLevel.populateLevel();
                }
                Game1.Player.Teleport(game.CurrentLevel.startPosition);
                loaded = true;
            }
            else if( loadTimer > -1200 )
            {
                // The same timer keeps falling from zero to -1200, adding another 1200 ms before
                // play.
                loadTimer -= gameTime.ElapsedGameTime.Milliseconds;
            }
            else
            {
                game.changeGameState(GameState.Playing);
                // Resetting both values lets the next level load repeat every phase.
                loadTimer = 1200;
                loaded = false;
            }
        }
        public override void customDraw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.NonPremultiplied, SamplerState.PointClamp, DepthStencilState.None, RasterizerState.CullNone);

            spriteBatch.Draw(loading, Vector2.Zero, Color.White);

            spriteBatch.End();
        }
    }
}

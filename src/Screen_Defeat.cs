/*
 * Shows the defeat image. After about two seconds of updates outside a fade, it switches the game
 * back to playing and resets the level.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace _3D_Platformer
{
    public class Screen_Defeat : GameScreen
    {
        Texture2D youLose;


        /// <summary>
        /// Time in milliseconds since the screen began counting. It is set back to zero each time
        /// the level is reset.
        /// </summary>
        float loseTimer;

        public Screen_Defeat(Game1 game) : base(game)
        {

        }


        public override void customLoadContent()
        {
            
            youLose = game.Content.Load<Texture2D>("Menus/Defeat/defeat");
         
        }

        public override void customUpdate(GameTime gameTime)
        {
            // While the game is fading, the timer does not advance.
            if (game.Fading == true)
            {
                return;
            }

            // ElapsedGameTime.Milliseconds is an integer part, so a 16.7 ms frame adds 16. That is
            // 125 updates before the 2000 threshold is reached.
            if (loseTimer >= 2000)
            {
                    game.changeGameState(GameState.Playing);
                    game.resetLevel();
                    loseTimer = 0;
            }
            else
            {
                loseTimer = loseTimer + gameTime.ElapsedGameTime.Milliseconds;
            }



        }

        /// <summary>
        /// Draws the image at the top-left with a white tint, so the texture's own colours are
        /// unchanged.
        /// </summary>
        public override void customDraw(SpriteBatch spriteBatch)
        {
            
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied, SamplerState.PointClamp, DepthStencilState.None, RasterizerState.CullNone);

                

                spriteBatch.Draw(youLose, Vector2.Zero, Color.White);


            spriteBatch.End();
        }


    }
}

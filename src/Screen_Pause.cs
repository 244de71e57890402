/*
 * Runs the pause menu, reading the controlling player's gamepad each update. Each action fires
 * only on the frame a button goes from released to pressed, found by comparing against the state
 * saved at the end of the previous update. Start resumes, X resumes and resets the level, Y
 * toggles inverted camera, and Back opens level select. The draw step shows the current camera
 * setting.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;

namespace _3D_Platformer
{
    public class Screen_Pause : GameScreen
    {
        Texture2D pause;
        /// <summary>
        /// Keeps the cue from the last sound played; each new sound replaces it.
        /// </summary>
        Cue currentCue;

        public GamePadState gamePadState;
        public GamePadState previousGamePadState;

        public Screen_Pause(Game1 game) : base(game)
        {

        }

        public override void customLoadContent()
        {
            pause = game.Content.Load<Texture2D>("Menus/Pause/pause");
        }

        public override void customUpdate(GameTime gameTime)
        {
            // Returning here also skips saving previousGamePadState, so the state saved before the
            // fade is still the one compared against afterwards.
            if (game.Fading == true)
            {
                return;
            }

            gamePadState = GamePad.GetState(Game1.controllingPlayer);


            // The branches are independent, so pressing several buttons on the same frame runs
            // each of their actions in order.
            if (gamePadState.Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start != ButtonState.Pressed)
            {
                game.unpauseGame();
                currentCue = game.audioManager.Play3DCue("s_button1", Game1.Player);
            }

            // X unpauses before resetting and plays no sound.
            if (gamePadState.Buttons.X == ButtonState.Pressed && previousGamePadState.Buttons.X != ButtonState.Pressed)
            {
                game.unpauseGame();
                game.resetLevel();
            }

            
            if (gamePadState.Buttons.Y == ButtonState.Pressed && previousGamePadState.Buttons.Y != ButtonState.Pressed)
            {
                game.InvertedCamera = !game.InvertedCamera;
                currentCue = game.audioManager.Play3DCue("s_camera", Game1.Player);
            }

            // The nested check works the same as the single-condition edge tests above.
            if (gamePadState.Buttons.Back == ButtonState.Pressed)
            {
                if (previousGamePadState.Buttons.Back != ButtonState.Pressed)
                {
                    game.changeGameState(GameState.LevelSelect);
                    currentCue = game.audioManager.Play3DCue("s_button6", Game1.Player);

                }
            }

            

            previousGamePadState = gamePadState;

        }



        public override void customDraw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied, SamplerState.PointClamp, DepthStencilState.None, RasterizerState.CullNone);


            spriteBatch.Draw(pause, Vector2.Zero, Color.White);
            if (game.InvertedCamera)
            {
                // The label is white at alpha 128, drawn half-transparent over the pause image;
                // the NonPremultiplied blend state treats this colour as straight alpha.
                spriteBatch.DrawString(game.spriteFont, "INVERTED", new Vector2(570, 447), new Color(255, 255, 255, 128));
            }
            else
            {
                spriteBatch.DrawString(game.spriteFont, "NORMAL", new Vector2(570, 447), new Color(255, 255, 255, 128));
            }
            spriteBatch.End();
        }
  
    }
}

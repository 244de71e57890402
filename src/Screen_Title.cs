/*
 * Runs the title screen. A splash image shows for 2.5 seconds and then fades out, after which a
 * montage strip scrolls back and forth under the title while gamepads are polled for Start.
 * Pressing Start records the controlling player and starts repeated calls to game.saveGame.Load,
 * until the public allDone flag switches to level select. Nothing advances while the game is
 * fading.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace _3D_Platformer
{
    public class Screen_Title : GameScreen
    {
        private Texture2D splash, title, montage;
        /// <summary>
        /// Measured in milliseconds. It counts down past 0 to -250, and those last 250 ms are the
        /// splash fade.
        /// </summary>
        private float splashCountdownTimer = 2500;
        private bool montageScrollingLeft = true;
        private float montageXPos;
        private bool loading = false;
        /// <summary>
        /// Starts at 500, so the first Load call comes about 100 ms after Start, once the timer
        /// passes 600.
        /// </summary>
        private float loadTimer = 0.5f * 1000;
        private int setMusic = 0;
        public bool allDone;

        public Screen_Title(Game1 game) : base(game) { }

        public override void customLoadContent()
        {
            montage = game.Content.Load<Texture2D>("Menus/Title/montage");
            splash = game.Content.Load<Texture2D>("Menus/Title/splash");
            title = game.Content.Load<Texture2D>("Menus/Title/title");
        }

        public override void customUpdate(GameTime gameTime)
        {
            if (game.Fading)
                return;

            // Music is requested on each of the first ten updates made while not fading.
            if (setMusic < 10)
            {
                game.setMusic("m_title");
                setMusic++;
            }

            if (splashCountdownTimer > -250)
            {
                splashCountdownTimer -= gameTime.ElapsedGameTime.Milliseconds;
            }
            else
            {
                // The strip moves one pixel per update, not per elapsed time, and bounces between
                // 0 and -2004.
                if (montageScrollingLeft)
                {
                    montageXPos -= 1;
                    if (montageXPos <= -2004)
                    {
                        montageXPos = -2004;
                        montageScrollingLeft = false;
                    }
                }
                else
                {
                    montageXPos += 1;
                    if (montageXPos >= 0)
                    {
                        montageXPos = 0;
                        montageScrollingLeft = true;
                    }
                }

                // allDone is never set in this class. Once it is true, the next update after the
                // splash changes the state.
                if (allDone)
                {
                    game.changeGameState(GameState.LevelSelect);
                    return;
                }

                //Loading.
                if (!loading)
                {
                    for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
                    {
                        if (GamePad.GetState(i).Buttons.Start == ButtonState.Pressed)
                        {
                            Game1.controllingPlayer = i;
                            loading = true;
                            return;
                        }
                    }
                }
                else
                {
                    loadTimer += gameTime.ElapsedGameTime.Milliseconds;
                    // While loading continues and allDone stays false, Load is called again
                    // roughly every 600 ms.
                    if (loadTimer > 600)
                    {
                        game.saveGame.Load();
                        loadTimer = 0;
                    }
                }
            }
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied, SamplerState.PointClamp, DepthStencilState.None, RasterizerState.CullNone);
            spriteBatch.Draw(montage, new Vector2(montageXPos, 5), Color.White);
            spriteBatch.Draw(title, new Vector2(0, 0), Color.White);
            if (splashCountdownTimer > -250)
            {
                // Between 0 and -250, the alpha comes from wrapping the negative timer into a
                // byte: -1 gives 255, -100 gives 156 and -250 gives 6. This fades the splash out,
                // and NonPremultiplied blending applies that straight alpha.
                if (splashCountdownTimer > 0)
                    spriteBatch.Draw(splash, new Vector2(0, 0), Color.White);
                else
                    spriteBatch.Draw(splash, new Vector2(0, 0), new Color(255, 255, 255, (int)(byte)(int)splashCountdownTimer));
            }
            spriteBatch.End();
        }
    }
}

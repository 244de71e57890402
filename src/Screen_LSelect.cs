/*
 * Runs the level-select menu. It loads its textures and font, refreshes the game's level status on
 * its first update, pulses the selector, and moves a cursor through a grid using edge-detected
 * left-stick and A-button input. Pressing A on a level whose status is above zero starts that
 * level, while the extra slot at column 5 exits the game. Drawing lays out a 4 by 5 medal grid and
 * the selector and, for a playable level, its preview with best, gold and silver times.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;


namespace _3D_Platformer
{
    public class Screen_LSelect : GameScreen
    {
        Cue currentCue;

        SpriteFont spriteFont;
        Texture2D lSelect;
        Texture2D previews;
        Texture2D selector;
        Texture2D medals;
        Texture2D tOverlay;

        /// <summary>
        /// Holds the scale times 1000 and runs between 1000 and 1250; it shrinks at 1.5 per
        /// millisecond, taking about 167 ms, and grows back at 0.75, taking about 333 ms.
        /// </summary>
        float selectorScaleCounter = 1250;
        bool selectorShrinking = true;

        /// <summary>
        /// Public, so other code can clear it to make refreshLevelStatus run again on the next
        /// update.
        /// </summary>
        public bool refreshed;

        public GamePadState gamePadState;
        public GamePadState previousGamePadState;

        public int row;
        public int column;

        public Screen_LSelect(Game1 game) : base(game) { }

        public override void customLoadContent()
        {


            lSelect = game.Content.Load<Texture2D>("Menus/LSelect/lSelect");
            selector = game.Content.Load<Texture2D>("Menus/LSelect/selector");
            previews = game.Content.Load<Texture2D>("Menus/LSelect/lPreviews");
            medals = game.Content.Load<Texture2D>("Menus/LSelect/medals_56x80");
            tOverlay = game.Content.Load<Texture2D>("Menus/LSelect/trialOverlay");
            spriteFont = game.Content.Load<SpriteFont>("BorisBlackBloxx");
        }
        public override void customUpdate(GameTime gameTime)
        {
            if (!refreshed)
            {
                game.refreshLevelStatus();
                refreshed = true;
            }

            // Returning here also skips storing previousGamePadState, so the first update after a
            // fade compares against the state from before it.
            if (game.Fading)
            {
                return;
            }


            if (selectorShrinking)
            {
                selectorScaleCounter -= (gameTime.ElapsedGameTime.Milliseconds * 1.5f);

                if (selectorScaleCounter <= 1000)
                {
                    selectorScaleCounter = 1000;
                    selectorShrinking = false;
                }
            }
            else
            {
                selectorScaleCounter += (gameTime.ElapsedGameTime.Milliseconds * 0.75f);

                if (selectorScaleCounter >= 1250)
                {
                    selectorScaleCounter = 1250;
                    selectorShrinking = true;
                }
            }

            gamePadState = GamePad.GetState(Game1.controllingPlayer);

            //Is the left stick being pressed down? Just been pressed down?
            if (gamePadState.ThumbSticks.Left.X >= 0.5f && previousGamePadState.ThumbSticks.Left.X < 0.5f)
            {
                // Input fires only on the frame the stick crosses 0.5 compared with the previous
                // update. Here stick X moves row within 0 to 4, and it is ignored on the exit
                // slot.
                if (column != 5 && row < 4)
                {
                    row++;
                    currentCue = game.audioManager.Play3DCue("s_button2", Game1.Player);
                }
            }
            else if (gamePadState.ThumbSticks.Left.X <= -0.5f && previousGamePadState.ThumbSticks.Left.X > -0.5f)
            {
                if (column != 5 && row > 0)
                {
                    row--;
                    currentCue = game.audioManager.Play3DCue("s_button2", Game1.Player);
                }
            }

            if (gamePadState.ThumbSticks.Left.Y >= 0.5f && previousGamePadState.ThumbSticks.Left.Y < 0.5f)
            {
                // Column 5 is the exit slot drawn below the grid. Moving up from it lands at
                // column 3, row 1, while moving down from column 3 or 5 sets it; these jumps play
                // no sound.
                if (column == 5)
                {
                    column = 3;
                    row = 1;
                }
                else if (column > 0)
                {
                    column--;
                    currentCue = game.audioManager.Play3DCue("s_button2", Game1.Player);
                }

            }
            else if (gamePadState.ThumbSticks.Left.Y <= -0.5f && previousGamePadState.ThumbSticks.Left.Y > -0.5f)
            {
                if (column < 3)
                {
                    column++;
                    currentCue = game.audioManager.Play3DCue("s_button2", Game1.Player);
                }
                else
                {
                    column = 5;
                    row = 1;
                }
            }

            // A on the exit slot calls game.Exit; otherwise a level starts only if its levelStatus
            // entry is above zero, so entries of zero do nothing.
            if (gamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A != ButtonState.Pressed)
            {
                if (column == 5)
                {
                    game.Exit();
                }
                else if (game.levelStatus[column, row] > 0)
                {
                    game.playLevel(column, row);
                    currentCue = game.audioManager.Play3DCue("s_button3", Game1.Player);
                }
            }

            // Stored last so the next update can detect new crossings and presses.
            previousGamePadState = gamePadState;
        }
        public override void customDraw(SpriteBatch spriteBatch)
        {
            // PointClamp keeps the scaled sprites unfiltered.
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.NonPremultiplied, SamplerState.PointClamp, DepthStencilState.None, RasterizerState.CullNone);

            spriteBatch.Draw(lSelect, Vector2.Zero, Color.White);

            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    // Each medal is a 56 by 80 frame picked by levelStatus times 56 along the
                    // sheet, so a status of 2 reads from x 112; grid cells step 102 across and 98
                    // down.
                    spriteBatch.Draw(medals, new Rectangle(252 + (j * 102), 102 + (i * 98), 56, 80),
                        new Rectangle((int)(game.levelStatus[i,j] * 56), 0, 56, 80), Color.White);
                }
            }
            
            // row sets x and column sets y, matching the medal spacing; 280 is the first medal's
            // centre x of 252 + 28, and the (45,45) origin makes the 1.0 to 1.25 scale pulse about
            // that point.
            spriteBatch.Draw(selector, new Vector2(280 + (row*102), 129 + (column*98)), null,Color.White, 0, new Vector2(45, 45),
                new Vector2(selectorScaleCounter/1000), SpriteEffects.None, 0);


            // On column 5 the column test fails before levelStatus is indexed, so the exit slot
            // shows no preview.
            if (row <= 5 && column <= 4 && game.levelStatus[column,row] > 0)
            {

                // Picks a 150-pixel cell from the preview sheet by row and column and enlarges it
                // to 250 by 250.
                spriteBatch.Draw(previews, new Rectangle(887, 86, 250, 250), new Rectangle(row * 150, column * 150, 150, 150), Color.White);

                // Each time is drawn first in black a couple of pixels offset and then in white,
                // giving a drop shadow.
                spriteBatch.DrawString(spriteFont, game.convertMillisecondsToTime(game.bestTimes[column, row]), new Vector2(942, 405), Color.Black);
                spriteBatch.DrawString(spriteFont, game.convertMillisecondsToTime(game.bestTimes[column, row]), new Vector2(940, 405), Color.White);

                spriteBatch.DrawString(spriteFont, game.convertMillisecondsToTime(game.goldTimes[column, row]), new Vector2(942, 527), Color.Black);
                spriteBatch.DrawString(spriteFont, game.convertMillisecondsToTime(game.goldTimes[column, row]), new Vector2(940, 525), Color.White);

                spriteBatch.DrawString(spriteFont, game.convertMillisecondsToTime(game.silverTimes[column, row]), new Vector2(942, 577), Color.Black);
                spriteBatch.DrawString(spriteFont, game.convertMillisecondsToTime(game.silverTimes[column, row]), new Vector2(940, 575), Color.White);
            }

            spriteBatch.End();



        }

    }


}

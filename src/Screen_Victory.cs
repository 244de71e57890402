/*
 * Shows the end-of-level results screen and stores the run's time. All stored times are read from
 * the bestTimes, goldTimes and silverTimes grids at the LSelectScreen column and row. getNewBG
 * picks the background by comparing the level timer with those times, and it arms the applause cue
 * when the run sets a record. customUpdate waits 500 ms, then on a fresh Start press may store the
 * time as the new best and enters a saving phase that calls saveGame.Save repeatedly. That phase
 * lasts until the public allDone flag sends the game to level select.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using _3D_Platformer.Components;

namespace _3D_Platformer
{
    public class Screen_Victory : GameScreen
    {
        private SpriteFont spriteFont;
        private Texture2D currentBG, victory, victorySilver, victoryGold, victoryNewRec;
        private Microsoft.Xna.Framework.Audio.Cue currentCue;
        /// <summary>
        /// Both values are in milliseconds. saveTimer starts at 500, so the first save fires once
        /// it passes 600, roughly 100 ms into the saving phase.
        /// </summary>
        private float pauseTimer = 500f, saveTimer = 500f;
        /// <summary>
        /// sfxPlayed starts true, so applause plays only after getNewBG clears it.
        /// </summary>
        private bool saving = false, sfxPlayed = true;
        public bool allDone = false;


        public GamePadState gamePadState, previousGamePadState;

        public Screen_Victory(Game1 game) : base(game)
        {
        }

        public override void customLoadContent()
        {
            currentBG = game.Content.Load<Texture2D>("Menus/Victory/victory");

            victory = game.Content.Load<Texture2D>("Menus/Victory/victory");
            victorySilver = game.Content.Load<Texture2D>("Menus/Victory/victory_silver");
            victoryGold = game.Content.Load<Texture2D>("Menus/Victory/victory_gold");
            victoryNewRec = game.Content.Load<Texture2D>("Menus/Victory/victory_newRec");

            spriteFont = game.Content.Load<SpriteFont>("BorisBlackBloxx");
        }

        public override void customUpdate(GameTime gameTime)
        {
            // While a fade is running nothing advances, not even the pause timer.
            if (game.Fading) { return; }

            if (!sfxPlayed)
            {
                currentCue = game.audioManager.Play3DCue("s_applause", Game1.Player);
                sfxPlayed = true;
            }


            if (pauseTimer > 0f)
            {
                // ElapsedGameTime.Milliseconds is the millisecond part of the frame time, so Start
                // presses are ignored for roughly the first 500 ms.
                pauseTimer -= gameTime.ElapsedGameTime.Milliseconds;
 
            }
            else
            {
                if (allDone)
                {
                    game.changeGameState(GameState.LevelSelect);
                    allDone = false;
                    saving = false;
                    pauseTimer = 500f;
                    return;
                }

                if (!saving)
                {
                    gamePadState = GamePad.GetState(Game1.controllingPlayer);

                    if (gamePadState.Buttons.Start == ButtonState.Pressed)
                    {
                        // This is an edge check. A default GamePadState reads Start as Released,
                        // so the first press after the screen opens still counts.
                        if (previousGamePadState.Buttons.Start == ButtonState.Released)
                        {
                            // && binds tighter than ||, so this reads (time < best && best > 500)
                            // || best < 500. A best of 0 always takes the new time; best 40000
                            // with time 35000 is replaced; best 30000 with time 35000 is kept.
                            if ((game.levelTimer < game.bestTimes[game.LSelectScreen.column, game.LSelectScreen.row]) && game.bestTimes[game.LSelectScreen.column, game.LSelectScreen.row] > 500 || game.bestTimes[game.LSelectScreen.column, game.LSelectScreen.row] < 500)
                            {
                            
                                game.bestTimes[game.LSelectScreen.column, game.LSelectScreen.row] = game.levelTimer;
                                currentCue = game.audioManager.Play3DCue("s_button6", Game1.Player);
                            }

                            saving = true;
                        }
                    }

                    previousGamePadState = gamePadState;
                }
                else
                {
                    // Each time the accumulator passes 600 it saves and resets, so saving repeats
                    // about every 600 ms while saving stays true.
                    saveTimer += gameTime.ElapsedGameTime.Milliseconds;
                    if (saveTimer > 600)
                    {
                        game.saveGame.Save();
                        saveTimer = 0f;
                    }
                }                 
            }

        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied, SamplerState.PointClamp, DepthStencilState.None, RasterizerState.CullNone);
            spriteBatch.Draw(currentBG, Vector2.Zero, Color.White);
            spriteBatch.DrawString(spriteFont, game.convertMillisecondsToTime(game.levelTimer), new Vector2(395, 210), Color.White);

            spriteBatch.DrawString(spriteFont, game.convertMillisecondsToTime(game.goldTimes[game.LSelectScreen.column, game.LSelectScreen.row]), new Vector2(395, 325), Color.White);
            spriteBatch.DrawString(spriteFont, game.convertMillisecondsToTime(game.silverTimes[game.LSelectScreen.column, game.LSelectScreen.row]), new Vector2(395, 385), Color.White);


            spriteBatch.End();
        }

        public void getNewBG()
        {

            // A run counts as a record if it beats the stored best or no best is stored (0).
            if ((game.levelTimer < game.bestTimes[game.LSelectScreen.column, game.LSelectScreen.row])
                || (game.bestTimes[game.LSelectScreen.column, game.LSelectScreen.row] == 0))
            {
                // Medal backgrounds appear only when a target is first beaten. With gold 30000,
                // silver 45000 and no best, a 40000 run misses gold and gets silver. With a best
                // of 25000 already, a 20000 run fails both checks, because the best is above
                // neither target, and gets the new-record background.
                if ((game.bestTimes[game.LSelectScreen.column, game.LSelectScreen.row] > game.goldTimes[game.LSelectScreen.column, game.LSelectScreen.row] ||
                    game.bestTimes[game.LSelectScreen.column, game.LSelectScreen.row] == 0)
                    && game.levelTimer < game.goldTimes[game.LSelectScreen.column, game.LSelectScreen.row])
                {
                    currentBG = victoryGold;
                }
                else if ((game.bestTimes[game.LSelectScreen.column, game.LSelectScreen.row] > game.silverTimes[game.LSelectScreen.column, game.LSelectScreen.row] ||
                    game.bestTimes[game.LSelectScreen.column, game.LSelectScreen.row] == 0)
                    && game.levelTimer < game.silverTimes[game.LSelectScreen.column, game.LSelectScreen.row])
                {
                    currentBG = victorySilver;
                }
                else
                {                 
                    currentBG = victoryNewRec;
                }

                sfxPlayed = false;
                
            }
            else
            {
                currentBG = victory;
                sfxPlayed = true;
            }
        }

    }
}

/*
 * Runs the game loop as a state machine: GameState picks which screen updates and draws, and
 * changeGameState starts a fade whose midpoint calls switchGameState to swap the state, pick the
 * music and refresh screens. While a level is on, Draw renders the skybox, the live entities from
 * EntityFactory and the skinned player from the camera's view, then the screen, the timer HUD and
 * the fade overlay. playLevel clears the old level's entities and content and fades to Loading.
 * Best times per world and stage feed refreshLevelStatus, which works out which levels are open
 * and which medal each has earned.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using _3D_Platformer.Components;

namespace _3D_Platformer
{
    /// <summary>
    /// The game: owns the screens, the levels, the camera and the player, and runs whichever
    /// screen belongs to the current GameState.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Length in milliseconds of each half of a fade, so a full change takes 250 ms out and 250
        /// ms back in.
        /// </summary>
        private const float FADE_TIME = 250.0f;

        public static Player Player;
        public static MyCamera Camera;
        public static PlayerIndex controllingPlayer = PlayerIndex.One;
        public static Vector3 GRAVITY = new Vector3(0, -3.0f, 0);
        public static Random randomNumber = new Random();

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SkinnedEffect skinnedEffect;
        Texture2D blank;

        public ContentManager levelContent;
        public EntityFactory factory;
        public CommonAssets CommonAssets;
        public SaveGame saveGame;
        public SpriteFont spriteFont;
        public AudioManager audioManager;
        public Skybox Skybox;
        public Level CurrentLevel;

        public GameState GameState = GameState.Title;
        public bool Fading;
        private GameState nextGameState;
        private float fadeTimer;

        public Screen_Title TitleScreen;
        public Screen_LSelect LSelectScreen;
        public Screen_Victory VictoryScreen;
        private Screen_Loading loadingScreen;
        private Screen_Playing playingScreen;
        private Screen_Pause pauseScreen;
        private Screen_Defeat defeatScreen;

        private Level[,] levels;

        public float levelTimer;
        public bool ShowHUD = true;
        public bool InvertedCamera = true;

        /// <summary>
        /// Best times in milliseconds, indexed [world, stage]; 0 means not finished, which keeps
        /// the next level locked.
        /// </summary>
        public float[,] bestTimes = new float[4, 5];
        /// <summary>
        /// Gold thresholds in milliseconds, same layout; a best time strictly below one earns gold,
        /// e.g. 30000 on [0, 0] is under 35000 and gives status 4.
        /// </summary>
        public float[,] goldTimes = {
            { 35000, 45000, 50000, 40000, 60000 },
            { 40000, 50000, 55000, 50000, 65000 },
            { 45000, 50000, 60000, 55000, 70000 },
            { 50000, 55000, 60000, 65000, 80000 } };
        /// <summary>
        /// Silver thresholds; a time at or above gold but below this gives silver, e.g. 40000 on
        /// [0, 0] gives status 3.
        /// </summary>
        public float[,] silverTimes = {
            { 50000, 60000, 70000, 55000, 80000 },
            { 55000, 70000, 75000, 70000, 90000 },
            { 60000, 70000, 80000, 75000, 95000 },
            { 70000, 75000, 80000, 90000, 110000 } };
        /// <summary>
        /// Status codes 0 to 4, filled by refreshLevelStatus.
        /// </summary>
        public int[,] levelStatus = new int[4, 5];

        private Cue music;
        private string musicName;

        /// <summary>
        /// levelContent is a second content manager on the same root, so playLevel can unload level
        /// assets without touching the shared ones in Content.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            Content.RootDirectory = "Content";
            levelContent = new ContentManager(Services, "Content");

            factory = EntityFactory.getInstance(this);
            saveGame = new SaveGame(this);
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            skinnedEffect = new SkinnedEffect(GraphicsDevice);
            skinnedEffect.EnableDefaultLighting();
            blank = new Texture2D(GraphicsDevice, 1, 1);
            blank.SetData(new[] { Color.White });

            // AudioManager reads Content.RootDirectory, which the constructor has already set.
            audioManager = new AudioManager(this);
            spriteFont = Content.Load<SpriteFont>("BorisBlackBloxx");

            Camera = new MyCamera(45, GraphicsDevice.Viewport.Width, GraphicsDevice.Viewport.Height, 1.0f, 20000.0f, this);
            CommonAssets = new CommonAssets(this);
            Player = factory.makeTestPlayer(Vector3.Zero);

            TitleScreen = new Screen_Title(this);
            LSelectScreen = new Screen_LSelect(this);
            VictoryScreen = new Screen_Victory(this);
            loadingScreen = new Screen_Loading(this);
            playingScreen = new Screen_Playing(this);
            pauseScreen = new Screen_Pause(this);
            defeatScreen = new Screen_Defeat(this);

            // Indexed [world, stage], 4 by 5, the same layout as bestTimes and levelStatus;
            // playLevel's first argument picks the world.
            levels = new Level[,] {
                { new Level1_1(this), new Level1_2(this), new Level1_3(this), new Level1_4(this), new Level1_5(this) },
                { new Level2_1(this), new Level2_2(this), new Level2_3(this), new Level2_4(this), new Level2_5(this) },
                { new Level3_1(this), new Level3_2(this), new Level3_3(this), new Level3_4(this), new Level3_5(this) },
                { new Level4_1(this), new Level4_2(this), new Level4_3(this), new Level4_4(this), new Level4_5(this) } };
        }

        /// <summary>
        /// Any state not listed, which here is only Playing, maps to the playing screen.
        /// </summary>
        private GameScreen CurrentScreen
        {
            get
            {
                switch (GameState)
                {
                    case GameState.Title: return TitleScreen;
                    case GameState.LevelSelect: return LSelectScreen;
                    case GameState.Loading: return loadingScreen;
                    case GameState.Paused: return pauseScreen;
                    case GameState.Defeat: return defeatScreen;
                    case GameState.Victory: return VictoryScreen;
                    default: return playingScreen;
                }
            }
        }

        /// <summary>
        /// States in which the level is drawn under the screen, so the pause, defeat and victory
        /// screens overlay the level.
        /// </summary>
        private bool LevelOn
        {
            get { return GameState == GameState.Playing || GameState == GameState.Paused || GameState == GameState.Defeat || GameState == GameState.Victory; }
        }

        protected override void Update(GameTime gameTime)
        {
            // The timer runs down from FADE_TIME; at zero with a state still pending it switches
            // and restarts the timer for the fade-in, and at zero again, now that the states
            // match, the fade ends.
            if (Fading)
            {
                // ElapsedGameTime.Milliseconds is only the whole-millisecond component of the
                // elapsed time, so fractions are dropped.
                fadeTimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (fadeTimer <= 0 && nextGameState != GameState)
                {
                    switchGameState(nextGameState);
                    fadeTimer = FADE_TIME;
                }
                else if (fadeTimer <= 0)
                {
                    Fading = false;
                }
            }

            // The current screen updates every frame, even during a fade.
            CurrentScreen.customUpdate(gameTime);

            if (GameState == GameState.Playing)
            {
                // Count is read again on each pass, so entities appended during this loop are
                // updated in the same frame.
                for (int i = 0; i < EntityFactory.Entities.Count; i++)
                {
                    if (EntityFactory.Entities[i].Alive)
                        EntityFactory.Entities[i].customUpdate(gameTime);
                }
                Player.customUpdate(gameTime);
                Camera.customUpdate(gameTime);

                // The level timer pauses while fading, so the fade-in after loading is not counted
                // in the player's time.
                if (!Fading)
                    levelTimer += gameTime.ElapsedGameTime.Milliseconds;
            }

            // The listener follows the camera in every state, so playing 3D cues keep being
            // placed.
            audioManager.Update(Camera.Position, Camera.rotation.Forward, Camera.rotation.Up, Camera.Velocity);

            base.Update(gameTime);
        }

        /// <summary>
        /// Fades to black, switches to the new state and fades back in. Ignored while a fade is on.
        /// </summary>
        public void changeGameState(GameState state)
        {
            // A request made during a fade is dropped, not queued.
            if (Fading)
                return;

            Fading = true;
            nextGameState = state;
            fadeTimer = FADE_TIME;
        }

        /// <summary>
        /// Runs at the midpoint of a fade, while the screen is fully black.
        /// </summary>
        private void switchGameState(GameState state)
        {
            GameState = state;

            if (state == GameState.LevelSelect)
            {
                LSelectScreen.refreshed = false;
                // setMusic ignores a cue that is already playing, so the title track carries on
                // without restarting.
                setMusic("m_title");
            }
            else if (state == GameState.Playing)
            {
                setMusic(CurrentLevel.levelMusic);
            }
            else if (state == GameState.Victory)
            {
                VictoryScreen.getNewBG();
            }
        }

        /// <summary>
        /// Pausing and unpausing set the state at once, with no fade; the pad state from the frame
        /// that paused becomes the pause screen's previous state.
        /// </summary>
        public void pauseGame(GamePadState gamePadState)
        {
            pauseScreen.previousGamePadState = gamePadState;
            GameState = GameState.Paused;
        }

        public void unpauseGame()
        {
            GameState = GameState.Playing;
        }

        /// <summary>
        /// Picks the level, clears the previous level's entities, skybox and level content, resets
        /// the player and timer, then fades to Loading.
        /// </summary>
        public void playLevel(int column, int row)
        {
            CurrentLevel = levels[column, row];
            EntityFactory.clearEntities();
            Skybox = null;
            levelContent.Unload();
            Player.Reset();
            levelTimer = 0;
            changeGameState(GameState.Loading);
        }

        /// <summary>
        /// Restarts the current level in place: entities are reset rather than rebuilt, the player
        /// is moved to the level's start and the timer is zeroed.
        /// </summary>
        public void resetLevel()
        {
            foreach (Entity3D entity in EntityFactory.Entities)
            {
                entity.Reset();
            }
            Player.Reset();
            Player.Teleport(CurrentLevel.startPosition);
            levelTimer = 0;
        }

        /// <summary>
        /// 0 locked, 1 open, 2 finished, 3 silver, 4 gold. Each level opens once the one before it has a best time.
        /// </summary>
        public void refreshLevelStatus()
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    // Level [0, 0] is always open; any other opens once the stage before it in the
                    // same world has a best time, and stage 0 looks at stage 4 of the previous
                    // world, e.g. [1, 0] checks bestTimes[0, 4]. The first test short-circuits, so
                    // [0, 0] never reads bestTimes[-1, 4].
                    bool open = (i == 0 && j == 0) || (j > 0 ? bestTimes[i, j - 1] : bestTimes[i - 1, 4]) > 0;

                    // Checked in this order: locked, open but unfinished, gold, silver, and
                    // otherwise finished.
                    if (!open)
                        levelStatus[i, j] = 0;
                    else if (bestTimes[i, j] == 0)
                        levelStatus[i, j] = 1;
                    else if (bestTimes[i, j] < goldTimes[i, j])
                        levelStatus[i, j] = 4;
                    else if (bestTimes[i, j] < silverTimes[i, j])
                        levelStatus[i, j] = 3;
                    else
                        levelStatus[i, j] = 2;
                }
            }
        }

        /// <summary>
        /// Formats minutes:seconds.hundredths, e.g. 83456 ms gives 1, 83 % 60 = 23 and 8345 % 100 =
        /// 45, so "1:23.45".
        /// </summary>
        public string convertMillisecondsToTime(float milliseconds)
        {
            int time = (int)milliseconds;
            return string.Format("{0}:{1:00}.{2:00}", time / 60000, (time / 1000) % 60, (time / 10) % 100);
        }

        public void setMusic(string cueName)
        {
            // Asking for the cue that is already playing keeps it going instead of restarting it.
            if (cueName == musicName)
                return;

            if (music != null)
                music.Stop(AudioStopOptions.Immediate);

            music = audioManager.PlayCue(cueName);
            musicName = cueName;
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            if (LevelOn)
            {
                drawLevel();
            }

            CurrentScreen.customDraw(spriteBatch);

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            if (GameState == GameState.Playing && ShowHUD)
            {
                // Drawn twice, in black 2 pixels down and right and then in white, which gives the
                // text a drop shadow.
                spriteBatch.DrawString(spriteFont, convertMillisecondsToTime(levelTimer), new Vector2(42, 32), Color.Black);
                spriteBatch.DrawString(spriteFont, convertMillisecondsToTime(levelTimer), new Vector2(40, 30), Color.White);
            }
            if (Fading)
            {
                // Before the switch the overlay darkens as the timer falls, e.g. 100 ms left gives
                // 1 - 0.4 = 0.6; after the switch it lightens, giving 0.4 for the same timer.
                float alpha = nextGameState != GameState ? 1 - fadeTimer / FADE_TIME : fadeTimer / FADE_TIME;
                spriteBatch.Draw(blank, GraphicsDevice.Viewport.Bounds, Color.Black * MathHelper.Clamp(alpha, 0, 1));
            }
            spriteBatch.End();

            base.Draw(gameTime);
        }

        private void drawLevel()
        {
            // The skybox goes first, without depth or culling, so everything drawn after it covers
            // it.
            if (Skybox != null)
            {
                GraphicsDevice.RasterizerState = RasterizerState.CullNone;
                GraphicsDevice.DepthStencilState = DepthStencilState.None;
                GraphicsDevice.BlendState = BlendState.Opaque;
                Skybox.Draw(Camera.viewMatrix, Camera.projectionMatrix, Camera.Position);
            }

            // Render states are set again here because the skybox and the previous frame's
            // SpriteBatch leave their own.
            GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
            GraphicsDevice.DepthStencilState = DepthStencilState.Default;
            GraphicsDevice.BlendState = BlendState.AlphaBlend;
            GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;

            foreach (Entity3D entity in EntityFactory.Entities)
            {
                if (entity.Alive)
                    drawEntity(entity);
            }

            drawPlayer();
        }

        private void drawEntity(Entity3D entity)
        {
            // Applies the entity's own rotation first, then the Z and Y rotations, then the move
            // to its position.
            Matrix world = entity.RotationMatrix * Matrix.CreateRotationZ(entity.rotationZ)
                * Matrix.CreateRotationY(entity.rotationY) * Matrix.CreateTranslation(entity.Position);

            foreach (ModelMesh mesh in entity.Model.Meshes)
            {
                // Every mesh effect is cast to BasicEffect, so any other effect type throws
                // InvalidCastException here.
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.EnableDefaultLighting();
                    // The third light is a rim light in the level's colour, pointing the way the
                    // camera looks.
                    effect.DirectionalLight2.DiffuseColor = CurrentLevel.RimLightColour.ToVector3();
                    effect.DirectionalLight2.Direction = Camera.rotation.Forward;
                    // Shadowed entities are drawn at 60% brightness.
                    effect.DiffuseColor = entity.Shadowed ? new Vector3(0.6f) : Vector3.One;
                    effect.Alpha = entity.Opacity;
                    effect.Texture = entity.Texture;
                    effect.TextureEnabled = entity.Texture != null;
                    effect.World = mesh.ParentBone.Transform * world;
                    effect.View = Camera.viewMatrix;
                    effect.Projection = Camera.projectionMatrix;
                }
                mesh.Draw();
            }
        }

        private void drawPlayer()
        {
            // The player is drawn by hand with one SkinnedEffect; the world matrix is identity, so
            // the bone transforms from the animation player carry all of the placement.
            skinnedEffect.SetBoneTransforms(Player.AnimationPlayer.GetSkinTransforms());
            skinnedEffect.Texture = Player.Texture;
            skinnedEffect.DirectionalLight2.DiffuseColor = CurrentLevel.RimLightColour.ToVector3();
            skinnedEffect.DirectionalLight2.Direction = Camera.rotation.Forward;
            skinnedEffect.World = Matrix.Identity;
            skinnedEffect.View = Camera.viewMatrix;
            skinnedEffect.Projection = Camera.projectionMatrix;

            foreach (ModelMesh mesh in Player.Model.Meshes)
            {
                foreach (ModelMeshPart part in mesh.MeshParts)
                {
                    GraphicsDevice.SetVertexBuffer(part.VertexBuffer);
                    GraphicsDevice.Indices = part.IndexBuffer;
                    // The pass is applied after the part's buffers are bound, then the part's
                    // triangles are drawn.
                    skinnedEffect.CurrentTechnique.Passes[0].Apply();
                    GraphicsDevice.DrawIndexedPrimitives(PrimitiveType.TriangleList, part.VertexOffset, part.StartIndex, part.PrimitiveCount);
                }
            }
        }
    }
}

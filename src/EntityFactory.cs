/*
 * Builds level pieces, hazards, launchers, bombs and decorations: each maker loads a model through
 * game.levelContent, picks a scale vector and usually a PlatformType, constructs the entity,
 * appends it to one static entity list and returns it so the caller can adjust it further. The
 * Game1 reference and the list are static, so getInstance(Game1) must run before any maker, and
 * the list keeps growing until clearEntities empties it. Bombs are pooled inside that same list:
 * queueBombs_100/200 add dead bombs, and launchBomb_100/200 revive the first dead one of the
 * matching class instead of creating a new entity. Makers often come in pairs that share one model
 * file with the X and Z scale swapped, one of the pair also setting rotationY.
 */
using System;
using System.Collections.Generic;

// Content pipleine Extras
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

/*
 * When ever we want to add something new to the game we just need to go through this
 * class and make sure we fix our new entity.
 * 
 * To keep things simple we are going to have seperate classes for "Worldly Stuff".
 */

namespace _3D_Platformer
{
    public class EntityFactory
    {
        /// <summary>
        /// Created lazily by getInstance(Game1) and null until then, which is exactly what
        /// getInstance() hands back before that first call.
        /// </summary>
        private static EntityFactory instance;
        /// <summary>
        /// Assigned once, from the argument of the first getInstance(Game1) call. Every maker
        /// reaches its assets through it, so if that first argument was null each maker throws a
        /// NullReferenceException as soon as it tries to load.
        /// </summary>
        private static Game1 game;
        /// <summary>
        /// Static and initialised when the type loads, so it exists before any instance and
        /// outlives level changes until clearEntities runs. Every make method except makeTestPlayer
        /// appends here, and the bomb pool is not a separate collection: pooled bombs live in this
        /// list beside all other entities.
        /// </summary>
        private static List<Entity3D> entities = new List<Entity3D>();

        /// <summary>
        /// Private, so the only way to get an instance is through getInstance(Game1), which also
        /// guarantees the game reference was stored first.
        /// </summary>
        private EntityFactory()
        {
        }

        /// <summary>
        /// Since this class is going to be used by several things we implement
        /// A singleton for easy access.
        /// </summary>
        /// <param name="z_game">Used the first time to set reference to the Game1.</param>
        public static EntityFactory getInstance(Game1 z_game)
        {
            // Only the call that finds instance null stores z_game; any later call ignores its
            // argument, so passing a different Game1 afterwards does not switch the factory over
            // to it.
            if (instance == null)
            {
                // The game reference is stored before the instance exists, so no maker can run on
                // an instance obtained here with game still unset.
                game = z_game;
                instance = new EntityFactory();
            }

            // Every call after the first returns the same object, whatever Game1 it was given.
            return instance;
        }

        /// <summary>
        /// Returns the existing singleton instance.
        /// </summary>
        public static EntityFactory getInstance()
        {
            // Returns null until getInstance(Game1) has run once, so callers that may run earlier
            // must check the result before calling makers on it.
            return instance;
        }

        /// <summary>
        /// Get list of entities being tracked by the factory.
        /// </summary>
        public static List<Entity3D> Entities
        {
            // Returns the live list itself rather than a copy, so anything a caller adds or
            // removes through it changes what the pool search and later makers see.
            get { return entities; }
        }

        /// <summary>
        /// Removes every tracked entity, pooled bombs included, so launchBomb_100/200 find nothing
        /// to revive until queueBombs runs again. The singleton and its game reference stay as they
        /// were.
        /// </summary>
        public static void clearEntities()
        {
            entities.Clear();
        }

        #region Player/Enemies
        /// <summary>
        /// Creates a new Player for testing.
        /// </summary>
        public Player makeTestPlayer(Vector3 position)
        {
            // Uses the shared test_player asset from game.CommonAssets with a 30 by 100 by 30
            // scale and, unlike every other maker, does not add the player to the entity list, so
            // the caller decides how it is tracked.
            Player player = new Player(position, game.CommonAssets.test_player, new Vector3(30f, 100f, 30f), game);
            return player;
        }

        /// <summary>
        /// For pooling 
        /// </summary>
        private Platform_Bomb_200 getBomb_200()
        {
            // Linear scan over the whole entity list, so its cost grows with the number of level
            // pieces, not just bombs. The first dead Platform_Bomb_200 in list order wins, so
            // bombs queued earlier are handed out before later ones.
            foreach (Entity3D ent in Entities)
            {
                // A Platform built by makeBombStatic_200 never matches, even though it loads the
                // same bomb_200 model, because its runtime type is plain Platform and the test
                // asks for Platform_Bomb_200.
                if (ent.Alive == false && ent is Platform_Bomb_200)
                {
                    return (Platform_Bomb_200)ent;
                }
            }
            // Null means no dead 200 bomb is tracked, either because none were queued or because
            // all queued ones are currently alive; launchBomb_200 turns this into a silent no-op.
            return null;
        }

        /// <summary>
        /// Same scan for Platform_Bomb_100. The two pools are separate, so a dead 200 bomb is never
        /// handed to a 100 launch and each size must be queued on its own.
        /// </summary>
        private Platform_Bomb_100 getBomb_100()
        {
            foreach (Entity3D ent in Entities)
            {
                if (ent.Alive == false && ent is Platform_Bomb_100)
                {
                    return (Platform_Bomb_100)ent;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Fixed hazard: a Death-typed Platform with the bomb_100 model, scale 100 on each axis and
        /// spinning on. Being a plain Platform, it never enters the launch pool that getBomb_100
        /// searches.
        /// </summary>
        public Platform makeBombStatic_100(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Enemies/bomb_100");
            Vector3 scale = new Vector3(100f, 100f, 100f);
            PlatformType type = PlatformType.Death;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            // spinning is set after the entity is already in the list; the list holds the same
            // object as the local, so the flag still applies to the tracked entity.
            platform.spinning = true;
            return platform;
            
        }

        /// <summary>
        /// Same as makeBombStatic_100 but with the bomb_200 model and a scale of 200 on each axis,
        /// still plain Platform and still outside the pool.
        /// </summary>
        public Platform makeBombStatic_200(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Enemies/bomb_200");
            Vector3 scale = new Vector3(200f, 200f, 200f);
            PlatformType type = PlatformType.Death;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.spinning = true;
            return platform;
        }

        /// <summary>
        /// Loads a new launcher for use.
        /// </summary>
        public Platform_Launcher_200 makeLauncher_Forward_200(Vector3 position, int speed, int interval, int maxDistance)
        {
            // Forward launcher: the direction (0, 0, -1) is multiplied by the int speed, so speed
            // 8 gives a velocity of (0, 0, -8); no rotationY is set, so the model keeps the facing
            // it loads with.
            Model model = game.levelContent.Load<Model>("Models/Enemies/launcher_200");
            Vector3 scale = new Vector3(50f, 50f, 50f);

            // The constructor receives velocity, then maxDistance, then interval, the reverse of
            // this method's interval, maxDistance order, so keep that swap when editing the call.
            // Both launcher sizes scale the launcher model to 50 on each axis.
            Platform_Launcher_200 ent = new Platform_Launcher_200(position, model, scale, new Vector3(0f, 0f, -1f) * speed, maxDistance, interval, game);
            entities.Add(ent);
            return ent;
        }
        /// <summary>
        /// Back launcher: direction (0, 0, 1) times speed, so speed 8 gives (0, 0, 8), built the
        /// same way as the forward one otherwise.
        /// </summary>
        public Platform_Launcher_200 makeLauncher_Back_200(Vector3 position, int speed, int interval, int maxDistance)
        {
            Model model = game.levelContent.Load<Model>("Models/Enemies/launcher_200");
            Vector3 scale = new Vector3(50f, 50f, 50f);

            Platform_Launcher_200 ent = new Platform_Launcher_200(position, model, scale, new Vector3(0f, 0f, 1f) * speed, maxDistance, interval, game);
            entities.Add(ent);
            // A half turn, PI radians, goes with the +Z direction; across the four launcher makers
            // the pairing is -Z with no turn, -X with PI/2, +Z with PI and +X with 3PI/2.
            ent.rotationY = (float)Math.PI;
            return ent;
        }
        /// <summary>
        /// Left launcher: direction (-1, 0, 0) times speed, so speed 8 gives (-8, 0, 0).
        /// </summary>
        public Platform_Launcher_200 makeLauncher_Left_200(Vector3 position, int speed, int interval, int maxDistance)
        {
            Model model = game.levelContent.Load<Model>("Models/Enemies/launcher_200");
            Vector3 scale = new Vector3(50f, 50f, 50f);

            Platform_Launcher_200 ent = new Platform_Launcher_200(position, model, scale, new Vector3(-1f, 0f, 0f) * speed, maxDistance, interval, game);
            entities.Add(ent);
            // A quarter turn, PI/2 or about 1.571 radians, paired with the -X direction.
            ent.rotationY = (float)Math.PI / 2;
            return ent;
        }
        /// <summary>
        /// Right launcher: direction (1, 0, 0) times speed, so speed 8 gives (8, 0, 0).
        /// </summary>
        public Platform_Launcher_200 makeLauncher_Right_200(Vector3 position, int speed, int interval, int maxDistance)
        {
            Model model = game.levelContent.Load<Model>("Models/Enemies/launcher_200");
            Vector3 scale = new Vector3(50f, 50f, 50f);

            Platform_Launcher_200 ent = new Platform_Launcher_200(position, model, scale, new Vector3(1f, 0f, 0f) * speed, maxDistance, interval, game);
            entities.Add(ent);
            // PI / 2 * 3 is three quarters of a turn, about 1.571 times 3 or 4.712 radians, paired
            // with the +X direction.
            ent.rotationY = (float)Math.PI / 2 * 3f;
            return ent;
        }

        /// <summary>
        /// Same construction as makeLauncher_Forward_200 but with the launcher_100 model and
        /// Platform_Launcher_100; the scale stays at 50 on each axis rather than shrinking with the
        /// size suffix.
        /// </summary>
        public Platform_Launcher_100 makeLauncher_Forward_100(Vector3 position, int speed, int interval, int maxDistance)
        {
            Model model = game.levelContent.Load<Model>("Models/Enemies/launcher_100");
            Vector3 scale = new Vector3(50f, 50f, 50f);

            // As in the 200 makers, maxDistance is passed before interval here, the reverse of the
            // parameter list above.
            Platform_Launcher_100 ent = new Platform_Launcher_100(position, model, scale, new Vector3(0f, 0f, -1f) * speed, maxDistance, interval, game);
            entities.Add(ent);
            return ent;
        }
        /// <summary>
        /// Back launcher for the 100 size: +Z direction times speed, paired with a PI turn below.
        /// </summary>
        public Platform_Launcher_100 makeLauncher_Back_100(Vector3 position, int speed, int interval, int maxDistance)
        {
            Model model = game.levelContent.Load<Model>("Models/Enemies/launcher_100");
            Vector3 scale = new Vector3(50f, 50f, 50f);

            Platform_Launcher_100 ent = new Platform_Launcher_100(position, model, scale, new Vector3(0f, 0f, 1f) * speed, maxDistance, interval, game);
            entities.Add(ent);
            ent.rotationY = (float)Math.PI;
            return ent;
        }
        /// <summary>
        /// Left launcher for the 100 size: -X direction times speed, paired with a PI/2 turn below.
        /// </summary>
        public Platform_Launcher_100 makeLauncher_Left_100(Vector3 position, int speed, int interval, int maxDistance)
        {
            Model model = game.levelContent.Load<Model>("Models/Enemies/launcher_100");
            Vector3 scale = new Vector3(50f, 50f, 50f);

            Platform_Launcher_100 ent = new Platform_Launcher_100(position, model, scale, new Vector3(-1f, 0f, 0f) * speed, maxDistance, interval, game);
            entities.Add(ent);
            ent.rotationY = (float)Math.PI / 2;
            return ent;
        }
        /// <summary>
        /// Right launcher for the 100 size: +X direction times speed, paired with a 3PI/2 turn
        /// below.
        /// </summary>
        public Platform_Launcher_100 makeLauncher_Right_100(Vector3 position, int speed, int interval, int maxDistance)
        {
            Model model = game.levelContent.Load<Model>("Models/Enemies/launcher_100");
            Vector3 scale = new Vector3(50f, 50f, 50f);

            Platform_Launcher_100 ent = new Platform_Launcher_100(position, model, scale, new Vector3(1f, 0f, 0f) * speed, maxDistance, interval, game);
            entities.Add(ent);
            ent.rotationY = (float)Math.PI / 2 * 3f;
            return ent;
        }

        /// <summary>
        /// Revives a pooled bomb rather than allocating one: the first dead Platform_Bomb_200 is
        /// moved to position and given newVelocity and maxDistance. queueBombs_200 must have run
        /// first, otherwise there is nothing to find.
        /// </summary>
        public void launchBomb_200(Vector3 position, Vector3 newVelocity, int maxDistance)
        {
            Platform_Bomb_200 bomb = getBomb_200();

            // Quick Checks Stop everything in that event.
            if (bomb == null)
                return;

            // Position, velocity and range are all overwritten before Alive flips to true, so none
            // of these three values from the bomb's previous flight carry into the new one.
            bomb.Teleport(position);
            bomb.Velocity = newVelocity;
            bomb.maxDistance = maxDistance;
            // Setting Alive true is also what removes this bomb from the pool: the next
            // getBomb_200 call skips it until something sets Alive false again.
            bomb.Alive = true;
            // spinning is assigned on every launch, so it is on for the revived bomb regardless of
            // what happened to the flag while the bomb sat in the pool.
            bomb.spinning = true;
        }

        /// <summary>
        /// Same revive sequence for the 100 pool; it draws only on bombs queued by queueBombs_100
        /// and does nothing when all of them are alive.
        /// </summary>
        public void launchBomb_100(Vector3 position, Vector3 newVelocity, int maxDistance)
        {
            Platform_Bomb_100 bomb = getBomb_100();

            // Quick Checks Stop everything in that event.
            if (bomb == null)
                return;

            bomb.Teleport(position);
            bomb.Velocity = newVelocity;
            bomb.maxDistance = maxDistance;
            bomb.Alive = true;
            bomb.spinning = true;
        }
        
        /// <summary>
        /// Test Helper Method
        /// </summary>
        public void queueBombs_200(int howManyBombs)
        {
            // The model is loaded once and shared by every bomb in the batch. Each bomb starts at
            // the origin with zero velocity, maxDistance 0 and Alive false, and waits in the
            // entity list until launchBomb_200 resets those values. A howManyBombs of zero or less
            // adds nothing, because the loop body never runs.
            Model model = game.levelContent.Load<Model>("Models/Enemies/bomb_200");
            for(int i = 0; i < howManyBombs; i++){
                Platform_Bomb_200 bomb = new Platform_Bomb_200(Vector3.Zero, model, new Vector3(200f,200f,200f), Vector3.Zero, 0, game);
                // Alive false is what makes getBomb_200 treat the bomb as available; left true,
                // the bomb would never be handed to launchBomb_200.
                bomb.Alive = false;
                bomb.spinning = true;
                // Added to the shared list rather than a dedicated pool, so clearEntities removes
                // queued bombs along with the level.
                entities.Add(bomb);
            }
        }

        /// <summary>
        /// Test Helper Method
        /// </summary>
        public void queueBombs_100(int howManyBombs)
        {
            // Same batch fill as queueBombs_200 with the bomb_100 model and a scale of 100 on each
            // axis; for example howManyBombs 3 adds three dead Platform_Bomb_100 entries to the
            // end of the list.
            Model model = game.levelContent.Load<Model>("Models/Enemies/bomb_100");
            for (int i = 0; i < howManyBombs; i++)
            {
                Platform_Bomb_100 bomb = new Platform_Bomb_100(Vector3.Zero, model, new Vector3(100f, 100f, 100f), Vector3.Zero, 0, game);
                bomb.Alive = false;
                bomb.spinning = true;
                entities.Add(bomb);
            }
        }
        #endregion

        #region World Items

        /// <summary>
        /// End zone: a Platform_EndZone with the endFlag model, scale 200 on each axis and
        /// PlatformType.Normal, tracked like any other entity.
        /// </summary>
        public Platform_EndZone makeEndZone_2x2x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/endFlag");
            Vector3 scale = new Vector3(200f, 200f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform_EndZone platform = new Platform_EndZone(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }

        /// <summary>
        /// Builds a sign from two entities that share position, scale and rotation: the holder and
        /// the sign face. Both are added to the list, but only the holder is returned, so a caller
        /// that later wants the face has to look it up in Entities.
        /// </summary>
        public Platform makeHelpSign(Vector3 position, Texture2D signTexture, float rotation)
        {
            // Load the Sign and SignHolder
            Model modelHolder = game.levelContent.Load<Model>("Models/Levels/Grass/signHolder_50x350x300");

            // Both pieces use the same scale, 300 on X, 350 on Y and 50 on Z, so the face and the
            // holder keep matching sizes.
            Platform platformHolder = new Platform(position, modelHolder, new Vector3(300, 350, 50), PlatformType.Normal, game);
            entities.Add(platformHolder);

            Model modelSign = game.levelContent.Load<Model>("Models/Levels/Grass/sign");

            Platform platformSign = new Platform(position, modelSign, new Vector3(300, 350, 50), PlatformType.Normal, game);
            entities.Add(platformSign);

            // The same rotation goes to both pieces; setting only one would leave the face and the
            // holder turned differently about the same point.
            platformHolder.rotationY = rotation;
            platformSign.rotationY = rotation;

            // A null signTexture leaves the face with whatever texture its model loads with; any
            // other texture replaces it on the face only, never on the holder.
            if (signTexture != null) 
            {
                // Make a custom sign.
                platformSign.Texture = signTexture;
            }

            return platformHolder;
        }

        #region GrassWorld

        /// <summary>
        /// Grass ground tiles multiply the two numbers in the name by 100 for the X and Z scale and
        /// use a height of 400 throughout, so 2x2 gives (200, 400, 200) and 6x10 gives (600, 400,
        /// 1000).
        /// </summary>
        public Platform makeWorld_Grass_2x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/grass_2x2");
            Vector3 scale = new Vector3(200f, 400f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// 3 by 2 cells: scale (300, 400, 200), loaded from its own grass_3x2 file with no
        /// rotation.
        /// </summary>
        public Platform makeWorld_Grass_3x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/grass_3x2");
            Vector3 scale = new Vector3(300f, 400f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        public Platform makeWorld_Grass_3x3(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/grass_3x3");
            Vector3 scale = new Vector3(300f, 400f, 300f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// 4 by 2 cells from grass_4x2 with no rotation; makeWorld_Grass_2x4 reuses this same file.
        /// </summary>
        public Platform makeWorld_Grass_4x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/grass_4x2");
            Vector3 scale = new Vector3(400f, 400f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Loads grass_4x2, swaps the X and Z scale to 200 and 400, and adds a quarter turn of PI/2
        /// about Y, giving the 2x4 footprint without a separate model file.
        /// </summary>
        public Platform makeWorld_Grass_2x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/grass_4x2");
            Vector3 scale = new Vector3(200f, 400f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// 4 by 4 cells: (400, 400, 400), the only grass tile whose scale is the same on every
        /// axis.
        /// </summary>
        public Platform makeWorld_Grass_4x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/grass_4x4");
            Vector3 scale = new Vector3(400f, 400f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// 4 by 8 cells: Z reaches 800 while the height stays at 400.
        /// </summary>
        public Platform makeWorld_Grass_4x8(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/grass_4x8");
            Vector3 scale = new Vector3(400f, 400f, 800f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// 6 by 2 cells: (600, 400, 200).
        /// </summary>
        public Platform makeWorld_Grass_6x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/grass_6x2");
            Vector3 scale = new Vector3(600f, 400f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// 6 by 10 cells: (600, 400, 1000), from its own grass_6x10 file.
        /// </summary>
        public Platform makeWorld_Grass_6x10(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/grass_6x10");
            Vector3 scale = new Vector3(600f, 400f, 1000f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// 8 by 4 cells: (800, 400, 400), from its own grass_8x4 file with no rotation.
        /// </summary>
        public Platform makeWorld_Grass_8x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/grass_8x4");
            Vector3 scale = new Vector3(800f, 400f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// 10 by 6 cells: (1000, 400, 600), loaded from its own file rather than by rotating the
        /// 6x10 model.
        /// </summary>
        public Platform makeWorld_Grass_10x6(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/grass_10x6");
            Vector3 scale = new Vector3(1000f, 400f, 600f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }

        /// <summary>
        /// Bridges are 100 high, a quarter of the grass tiles' 400, on a 600 by 200 footprint.
        /// </summary>
        public Platform makeWorld_Bridge_6x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/bridge_6x2");
            Vector3 scale = new Vector3(600f, 100f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Reuses bridge_6x2 with the X and Z scale swapped to 200 and 600 and a PI/2 turn, the
        /// mirror of the maker above.
        /// </summary>
        public Platform makeWorld_Bridge_2x6(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/bridge_6x2");
            Vector3 scale = new Vector3(200f, 100f, 600f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }

        /// <summary>
        /// Loads the grass set's block_2x2x2 model as a Normal 200 cube, the same model, scale and
        /// type that makeWorld_Block_2x2x2 uses, so the two produce matching platforms.
        /// </summary>
        public Platform makeWorld_Stone_2x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_2x2x2");
            Vector3 scale = new Vector3(200f, 200f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }

        /// <summary>
        /// The scale, (500, 400, 500), follows the stones5x4x5 model this method loads rather than
        /// the numbers in the method's own name.
        /// </summary>
        public Platform makeDeco_Grass_6x10(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/stones5x4x5");
            Vector3 scale = new Vector3(500f, 400f, 500f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }

        /// <summary>
        /// Fence 20 wide on X, 50 high and 200 long on Z; its other orientation comes from a
        /// separate model file instead of a rotation.
        /// </summary>
        public Platform makeDeco_WoodFence_20x200(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/dWoodFence_20x200");
            Vector3 scale = new Vector3(20f, 50f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }

        /// <summary>
        /// The 200 by 20 fence loads its own dWoodFence_200x20 file and sets no rotation.
        /// </summary>
        public Platform makeDeco_WoodFence_200x20(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/dWoodFence_200x20");
            Vector3 scale = new Vector3(200f, 50f, 20f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }

        /// <summary>
        /// Tree scaled 80 by 250 by 80; makeDeco_SnowTree_80x80 also calls this to place the trunk
        /// under its snow layer.
        /// </summary>
        public Platform makeDeco_Tree_80x80(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/dTree_80x80");
            Vector3 scale = new Vector3(80f, 250f, 80f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }

        /// <summary>
        /// Bouncy pieces carry PlatformType.Bouncy; sizes are the name's numbers times 100, so
        /// 1x1x1 is a 100 cube.
        /// </summary>
        public Platform makeWorld_Bouncy_1x1x1(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/bouncy_1x1x1");
            Vector3 scale = new Vector3(100f, 100f, 100f);
            PlatformType type = PlatformType.Bouncy;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// 2 by 1 by 2 cells: (200, 100, 200), Bouncy.
        /// </summary>
        public Platform makeWorld_Bouncy_2x1x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/bouncy_2x1x2");
            Vector3 scale = new Vector3(200f, 100f, 200f);
            PlatformType type = PlatformType.Bouncy;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// 3 by 1 by 3 cells: (300, 100, 300), Bouncy.
        /// </summary>
        public Platform makeWorld_Bouncy_3x1x3(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/bouncy_3x1x3");
            Vector3 scale = new Vector3(300f, 100f, 300f);
            PlatformType type = PlatformType.Bouncy;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        #region GrassBlocks
        /// <summary>
        /// Uses the Platform_Moving overload that takes waitForPlayer. pos1 fills the position slot
        /// that the plain makers fill, and pos2 to pos4 follow the type; moveSpeed and restTime go
        /// straight through unchanged.
        /// </summary>
        public Platform_Moving makeWorld_Block_2x6x2_Moving(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, bool waitForPlayer, float moveSpeed, float restTime, bool isRed)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_2x6x2");
            Vector3 scale = new Vector3(200f, 600f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, waitForPlayer, moveSpeed, restTime, game);
            entities.Add(platform);

            // When isRed is set, the block_red texture is loaded and replaces the model's texture;
            // otherwise the block keeps its model's default. Every isRed maker repeats this same
            // block.
            if (isRed)
            {
                Texture2D texturetoload = game.levelContent.Load<Texture2D>("Models/Levels/Grass/block_red");
                platform.Texture = texturetoload;
            }

            return platform;
        }
        
        /// <summary>
        /// Moving Block With Offset
        /// </summary>
        public Platform_Moving makeWorld_Block_2x6x2_Moving_wOffset(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, float moveSpeed, float restTime, float offsetTime, bool oneShot)
        {
            // Takes the other Platform_Moving overload, with offsetTime and oneShot in place of
            // waitForPlayer; there is no isRed option on this path, so these blocks keep the
            // model's texture.
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_2x6x2");
            Vector3 scale = new Vector3(200f, 600f, 200f);
            PlatformType type = PlatformType.Normal;

            // moveSpeed, restTime and offsetTime are three floats in a row, so a reordering here
            // still compiles; keep the order the constructor expects.
            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, moveSpeed, restTime, offsetTime, oneShot, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Offset variant of the 2x2x2 block: a 200 cube following the same four-point route.
        /// </summary>
        public Platform_Moving makeWorld_Block_2x2x2_Moving_wOffset(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, float moveSpeed, float restTime, float offsetTime, bool oneShot)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_2x2x2");
            Vector3 scale = new Vector3(200f, 200f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, moveSpeed, restTime, offsetTime, oneShot, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Offset variant of the 2x1x2 block: (200, 100, 200), a flat slab.
        /// </summary>
        public Platform_Moving makeWorld_Block_2x1x2_Moving_wOffset(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, float moveSpeed, float restTime, float offsetTime, bool oneShot)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_2x1x2");
            Vector3 scale = new Vector3(200f, 100f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, moveSpeed, restTime, offsetTime, oneShot, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Offset variant of the 4x2x2 block: (400, 200, 200) with no rotation, unlike
        /// makeWorld_Block_2x2x4_Moving_wOffset, which reuses this model turned.
        /// </summary>
        public Platform_Moving makeWorld_Block_4x2x2_Moving_wOffset(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, float moveSpeed, float restTime, float offsetTime, bool oneShot)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_4x2x2");
            Vector3 scale = new Vector3(400f, 200f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, moveSpeed, restTime, offsetTime, oneShot, game);
            entities.Add(platform);
            return platform;
        }


        /// <summary>
        /// waitForPlayer variant of the 200 cube, with the same optional red texture as the 2x6x2
        /// maker.
        /// </summary>
        public Platform_Moving makeWorld_Block_2x2x2_Moving(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, bool waitForPlayer, float moveSpeed, float restTime, bool isRed)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_2x2x2");
            Vector3 scale = new Vector3(200f, 200f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, waitForPlayer, moveSpeed, restTime, game);
            entities.Add(platform);

            if (isRed)
            {
                Texture2D texturetoload = game.levelContent.Load<Texture2D>("Models/Levels/Grass/block_red");
                platform.Texture = texturetoload;
            }


            return platform;
        }
        /// <summary>
        /// Static 2x1x2 slab: a plain Platform, not Platform_Moving, so it takes just one position.
        /// </summary>
        public Platform makeWorld_Block_2x1x2(Vector3 pos1)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_2x1x2");
            Vector3 scale = new Vector3(200f, 100f, 200f);

            Platform platform = new Platform(pos1, model, scale, PlatformType.Normal, game);
            entities.Add(platform);

            return platform;
        }
        /// <summary>
        /// Moving 2x1x2 slab on the waitForPlayer overload; it has no isRed parameter, so it always
        /// keeps the model texture.
        /// </summary>
        public Platform_Moving makeWorld_Block_2x1x2_Moving(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, bool waitForPlayer, float moveSpeed, float restTime)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_2x1x2");
            Vector3 scale = new Vector3(200f, 100f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, waitForPlayer, moveSpeed, restTime, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Same route and timing parameters as the moving slab but with the bouncy_2x1x2 model and
        /// PlatformType.Bouncy.
        /// </summary>
        public Platform_Moving makeWorld_Bouncy_2x1x2_Moving(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, bool waitForPlayer, float moveSpeed, float restTime)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/bouncy_2x1x2");
            Vector3 scale = new Vector3(200f, 100f, 200f);
            PlatformType type = PlatformType.Bouncy;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, waitForPlayer, moveSpeed, restTime, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Static 200 cube; identical in model, scale and type to makeWorld_Stone_2x2.
        /// </summary>
        public Platform makeWorld_Block_2x2x2(Vector3 pos1)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_2x2x2");
            Vector3 scale = new Vector3(200f, 200f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(pos1, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Largest moving block: a 400 cube on the waitForPlayer overload with the optional red
        /// texture.
        /// </summary>
        public Platform_Moving makeWorld_Block_4x4x4_Moving(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, bool waitForPlayer, float moveSpeed, float restTime, bool isRed)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_4x4x4");
            Vector3 scale = new Vector3(400f, 400f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, waitForPlayer, moveSpeed, restTime, game);
            entities.Add(platform);

            if (isRed)
            {
                Texture2D texturetoload = game.levelContent.Load<Texture2D>("Models/Levels/Grass/block_red");
                platform.Texture = texturetoload;
            }

            return platform;
        }
        /// <summary>
        /// Moving 4x2x2 block with no rotation; makeWorld_Block_2x2x4_Moving loads the same model
        /// and turns it.
        /// </summary>
        public Platform_Moving makeWorld_Block_4x2x2_Moving(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, bool waitForPlayer, float moveSpeed, float restTime, bool isRed)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_4x2x2");
            Vector3 scale = new Vector3(400f, 200f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, waitForPlayer, moveSpeed, restTime, game);
            entities.Add(platform);

            if (isRed)
            {
                Texture2D texturetoload = game.levelContent.Load<Texture2D>("Models/Levels/Grass/block_red");
                platform.Texture = texturetoload;
            }

            return platform;
        }
        /// <summary>
        /// Reuses block_4x2x2 with the scale set to (200, 200, 400) and a PI/2 turn, on the offset
        /// overload.
        /// </summary>
        public Platform_Moving makeWorld_Block_2x2x4_Moving_wOffset(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, float moveSpeed, float restTime, float offsetTime, bool oneShot)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_4x2x2");
            Vector3 scale = new Vector3(200f, 200f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, moveSpeed, restTime, offsetTime, oneShot, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Same reuse of block_4x2x2, swapped scale and PI/2 turn, on the waitForPlayer overload
        /// with the optional red texture.
        /// </summary>
        public Platform_Moving makeWorld_Block_2x2x4_Moving(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, bool waitForPlayer, float moveSpeed, float restTime, bool isRed)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_4x2x2");
            Vector3 scale = new Vector3(200f, 200f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, waitForPlayer, moveSpeed, restTime, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;

            if (isRed)
            {
                Texture2D texturetoload = game.levelContent.Load<Texture2D>("Models/Levels/Grass/block_red");
                platform.Texture = texturetoload;
            }

            return platform;
        }
        /// <summary>
        /// Moving 3x1x3 slab, (300, 100, 300), waitForPlayer overload, optional red texture.
        /// </summary>
        public Platform_Moving makeWorld_Block_3x1x3_Moving(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, bool waitForPlayer, float moveSpeed, float restTime, bool isRed)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_3x1x3");
            Vector3 scale = new Vector3(300f, 100f, 300f);
            PlatformType type = PlatformType.Normal;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, waitForPlayer, moveSpeed, restTime, game);
            entities.Add(platform);

            if (isRed)
            {
                Texture2D texturetoload = game.levelContent.Load<Texture2D>("Models/Levels/Grass/block_red");
                platform.Texture = texturetoload;
            }

            return platform;
        }
        /// <summary>
        /// Static counterpart of the 3x1x3 slab, built as a plain Platform.
        /// </summary>
        public Platform makeWorld_Block_3x1x3(Vector3 pos1)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_3x1x3");
            Vector3 scale = new Vector3(300f, 100f, 300f);

            Platform platform = new Platform(pos1, model, scale, PlatformType.Normal, game);
            entities.Add(platform);
            return platform;
        }
        #endregion GrassBlocks
        #endregion GrassWorld

        #region SnowWorld

        /// <summary>
        /// Snow tiles follow the grass scheme: the name's numbers times 100 on X and Z and a height
        /// of 400, so 2x2 gives (200, 400, 200).
        /// </summary>
        public Platform makeWorld_Snow_2x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/snow_2x2");
            Vector3 scale = new Vector3(200f, 400f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// 3 by 3 cells: (300, 400, 300).
        /// </summary>
        public Platform makeWorld_Snow_3x3(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/snow_3x3");
            Vector3 scale = new Vector3(300f, 400f, 300f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// 4 by 4 cells: (400, 400, 400).
        /// </summary>
        public Platform makeWorld_Snow_4x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/snow_4x4");
            Vector3 scale = new Vector3(400f, 400f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// 2 by 3 cells from snow_2x3 with no rotation; makeWorld_Snow_3x2 reuses the file.
        /// </summary>
        public Platform makeWorld_Snow_2x3(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/snow_2x3");
            Vector3 scale = new Vector3(200f, 400f, 300f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Reuses snow_2x3, swaps X and Z to 300 and 200 and adds a PI/2 turn.
        /// </summary>
        public Platform makeWorld_Snow_3x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/snow_2x3");
            Vector3 scale = new Vector3(300f, 400f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// 2 by 4 cells from snow_2x4 unrotated; the 4x2 maker below reuses it.
        /// </summary>
        public Platform makeWorld_Snow_2x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/snow_2x4");
            Vector3 scale = new Vector3(200f, 400f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Reuses snow_2x4 with X and Z swapped to 400 and 200 and a PI/2 turn.
        /// </summary>
        public Platform makeWorld_Snow_4x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/snow_2x4");
            Vector3 scale = new Vector3(400f, 400f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// 2 by 6 cells from snow_2x6 unrotated.
        /// </summary>
        public Platform makeWorld_Snow_2x6(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/snow_2x6");
            Vector3 scale = new Vector3(200f, 400f, 600f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Reuses snow_2x6 with X and Z swapped to 600 and 200 and a PI/2 turn.
        /// </summary>
        public Platform makeWorld_Snow_6x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/snow_2x6");
            Vector3 scale = new Vector3(600f, 400f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// 4 by 8 cells from snow_4x8 unrotated.
        /// </summary>
        public Platform makeWorld_Snow_4x8(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/snow_4x8");
            Vector3 scale = new Vector3(400f, 400f, 800f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Reuses snow_4x8 with X and Z swapped to 800 and 400 and a PI/2 turn.
        /// </summary>
        public Platform makeWorld_Snow_8x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/snow_4x8");
            Vector3 scale = new Vector3(800f, 400f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// 6 by 10 cells from snow_6x10 unrotated.
        /// </summary>
        public Platform makeWorld_Snow_6x10(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/snow_6x10");
            Vector3 scale = new Vector3(600f, 400f, 1000f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Reuses snow_6x10 with X and Z swapped to 1000 and 600 and a PI/2 turn, where the grass
        /// set has a separate 10x6 file.
        /// </summary>
        public Platform makeWorld_Snow_10x6(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/snow_6x10");
            Vector3 scale = new Vector3(1000f, 400f, 600f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }

        /// <summary>
        /// Ice pieces use PlatformType.Slippery and get Opacity 0.9, set after the entity is
        /// already tracked; every ice maker repeats both steps.
        /// </summary>
        public Platform makeWorld_Ice_1x1x1(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/ice_1x1x1");
            Vector3 scale = new Vector3(100f, 100f, 100f);
            PlatformType type = PlatformType.Slippery;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.Opacity = 0.9f;
            return platform;
        }
        /// <summary>
        /// Reuses ice_2x1x1 with the Z scale at 200 and a PI/2 turn; the 2x1x1 maker loads the same
        /// file unrotated.
        /// </summary>
        public Platform makeWorld_Ice_1x1x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/ice_2x1x1");
            Vector3 scale = new Vector3(100f, 100f, 200f);
            PlatformType type = PlatformType.Slippery;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.Opacity = 0.9f;
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Unrotated ice_2x1x1 at (200, 100, 100).
        /// </summary>
        public Platform makeWorld_Ice_2x1x1(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/ice_2x1x1");
            Vector3 scale = new Vector3(200f, 100f, 100f);
            PlatformType type = PlatformType.Slippery;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.Opacity = 0.9f;
            return platform;
        }
        /// <summary>
        /// 2 by 1 by 2 ice slab, (200, 100, 200), from its own file.
        /// </summary>
        public Platform makeWorld_Ice_2x1x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/ice_2x1x2");
            Vector3 scale = new Vector3(200f, 100f, 200f);
            PlatformType type = PlatformType.Slippery;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.Opacity = 0.9f;
            return platform;
        }
        /// <summary>
        /// Ice 200 cube, still Slippery and at 0.9 opacity.
        /// </summary>
        public Platform makeWorld_Ice_2x2x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/ice_2x2x2");
            Vector3 scale = new Vector3(200f, 200f, 200f);
            PlatformType type = PlatformType.Slippery;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.Opacity = 0.9f;
            return platform;
        }
        /// <summary>
        /// Reuses ice_4x2x2 with the scale (200, 200, 400) and no rotation; here the turned member
        /// of the pair is the 4x2x2 maker.
        /// </summary>
        public Platform makeWorld_Ice_2x2x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/ice_4x2x2");
            Vector3 scale = new Vector3(200f, 200f, 400f);
            PlatformType type = PlatformType.Slippery;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.Opacity = 0.9f;
            return platform;
        }
        /// <summary>
        /// Loads ice_4x2x2 at (400, 200, 200) and still adds a PI/2 turn, the opposite arrangement
        /// to the grass and snow pairs.
        /// </summary>
        public Platform makeWorld_Ice_4x2x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/ice_4x2x2");
            Vector3 scale = new Vector3(400f, 200f, 200f);
            PlatformType type = PlatformType.Slippery;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.Opacity = 0.9f;
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }

        /// <summary>
        /// Clouds are 50 high and PlatformType.Normal; this one is 100 by 100.
        /// </summary>
        public Platform makeWorld_Cloud_100x50x100(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/clouds_100x50x100");
            Vector3 scale = new Vector3(100f, 50f, 100f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Loads clouds_200x50x100 at (200, 50, 100) with a PI/2 turn.
        /// </summary>
        public Platform makeWorld_Cloud_200x50x100(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/clouds_200x50x100");
            Vector3 scale = new Vector3(200f, 50f, 100f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Same clouds_200x50x100 file at (100, 50, 200) with no rotation, the other half of the
        /// pair above.
        /// </summary>
        public Platform makeWorld_Cloud_100x50x200(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/clouds_200x50x100");
            Vector3 scale = new Vector3(100f, 50f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// 200 by 200 cloud from its own file, unrotated.
        /// </summary>
        public Platform makeWorld_Cloud_200x50x200(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/clouds_200x50x200");
            Vector3 scale = new Vector3(200f, 50f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }

        #region SnowBlocks
        
        /// <summary>
        /// Platform_Phasing takes no PlatformType. fadeOutTime, activeTime, inactiveTime and
        /// offsetTime are four floats in a row, so their order must match the constructor's. The
        /// model comes from the grass set's block_4x4x4.
        /// </summary>
        public Platform_Phasing makeWorld_Block_4x4x4_Phasing_wOffset(Vector3 position, float fadeOutTime, float activeTime, float inactiveTime, float offsetTime)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Grass/block_4x4x4");
            Vector3 scale = new Vector3(400f, 400f, 400f);

            Platform_Phasing platform = new Platform_Phasing(position, model, scale, fadeOutTime, activeTime, inactiveTime, offsetTime, game);
            entities.Add(platform);

            return platform;
        }

    
        /// <summary>
        /// 200 by 200 phasing cloud on the offset overload, keeping the model texture.
        /// </summary>
        public Platform_Phasing makeWorld_Cloud_200x50x200_Phasing_wOffset(Vector3 position, float fadeOutTime, float activeTime, float inactiveTime, float offsetTime)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/clouds_200x50x200");
            Vector3 scale = new Vector3(200f, 50f, 200f);

            Platform_Phasing platform = new Platform_Phasing(position, model, scale, fadeOutTime, activeTime, inactiveTime, offsetTime, game);
            entities.Add(platform);
            return platform;
        }

        /// <summary>
        /// Uses the phasing overload that takes waitForPlayer instead of offsetTime, and is the
        /// only phasing maker that loads clouds_red and applies it, which happens before the entity
        /// is added.
        /// </summary>
        public Platform_Phasing makeWorld_Cloud_200x50x200_Phasing(Vector3 position, float fadeOutTime, float activeTime,  float inactiveTime, bool waitForPlayer)
        {
            Texture2D cloudRed = game.levelContent.Load<Texture2D>("Models/Levels/Snow/clouds_red");
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/clouds_200x50x200");
            Vector3 scale = new Vector3(200f, 50f, 200f);

            Platform_Phasing platform = new Platform_Phasing(position, model, scale, fadeOutTime, activeTime, inactiveTime, waitForPlayer, game);
            platform.Texture = cloudRed;
            entities.Add(platform);
            return platform;
        }
        
        /// <summary>
        /// Phasing cloud from clouds_400x50x200 at (400, 50, 200) with a PI/2 turn.
        /// </summary>
        public Platform_Phasing makeWorld_Cloud_400x50x200_Phasing_wOffset(Vector3 position, float fadeOutTime, float activeTime, float inactiveTime, float offsetTime)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/clouds_400x50x200");
            Vector3 scale = new Vector3(400f, 50f, 200f);

            Platform_Phasing platform = new Platform_Phasing(position, model, scale, fadeOutTime, activeTime, inactiveTime, offsetTime, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Same file at (200, 50, 400) with no turn.
        /// </summary>
        public Platform_Phasing makeWorld_Cloud_200x50x400_Phasing_wOffset(Vector3 position, float fadeOutTime, float activeTime, float inactiveTime, float offsetTime)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/clouds_400x50x200");
            Vector3 scale = new Vector3(200f, 50f, 400f);

            Platform_Phasing platform = new Platform_Phasing(position, model, scale, fadeOutTime, activeTime, inactiveTime, offsetTime, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Solid cloud from clouds_400x50x200 at (400, 50, 200), turned PI/2 like its phasing
        /// counterpart.
        /// </summary>
        public Platform makeWorld_Cloud_400x50x200(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/clouds_400x50x200");
            Vector3 scale = new Vector3(400f, 50f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Solid cloud from the same file at (200, 50, 400), unrotated.
        /// </summary>
        public Platform makeWorld_Cloud_200x50x400(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/clouds_400x50x200");
            Vector3 scale = new Vector3(200f, 50f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        #endregion SnowBlocks
        /// <summary>
        /// Builds a snow tree from two entities and returns only the snow layer; both end up in the
        /// entity list.
        /// </summary>
        public Platform makeDeco_SnowTree_80x80(Vector3 position)
        {
            // Places a regular tree 10 units lower, which adds itself to the entity list; its
            // return value is dropped. For example, position (0, 100, 0) puts the tree at (0, 90,
            // 0) and the snow model at (0, 100, 0).
            this.makeDeco_Tree_80x80(new Vector3(position.X, position.Y - 10f, position.Z));
            
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/treeSnow");
            // Same 80 by 250 by 80 scale as the tree underneath, so the two line up on X and Z.
            Vector3 scale = new Vector3(80f, 250f, 80f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }

        /// <summary>
        /// Dead tree 50 by 200 by 50, a single entity.
        /// </summary>
        public Platform makeDeco_DeadTree_50x200x50(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/deadTree_50x200x50");
            Vector3 scale = new Vector3(50f, 200f, 50f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }

        /// <summary>
        /// Snowman scaled 30 by 80 by 30 from its own model.
        /// </summary>
        public Platform makeDeco_Snowman(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Snow/snowman_30x80x30");
            Vector3 scale = new Vector3(30f, 80f, 30f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        #endregion SnowWorld

        #region MetalWorld

        /// <summary>
        /// Metal blocks each get one of five colour textures picked at random after the entity is
        /// added, so two calls with the same position can look different.
        /// </summary>
        public Platform makeWorld_Metal_1x1x1(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/metal_1x1x1");
            Vector3 scale = new Vector3(100f, 100f, 100f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);

            platform.Texture = this.randomMetalTexture();

            return platform;
        }
        /// <summary>
        /// 2 by 1 by 2 metal slab with a random colour.
        /// </summary>
        public Platform makeWorld_Metal_2x1x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/metal_2x1x2");
            Vector3 scale = new Vector3(200f, 100f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);

            platform.Texture = this.randomMetalTexture();

            return platform;
        }
        /// <summary>
        /// Metal 200 cube with a random colour.
        /// </summary>
        public Platform makeWorld_Metal_2x2x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/metal_2x2x2");
            Vector3 scale = new Vector3(200f, 200f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);

            platform.Texture = this.randomMetalTexture();

            return platform;
        }
        /// <summary>
        /// (300, 200, 300) metal block with a random colour.
        /// </summary>
        public Platform makeWorld_Metal_3x2x3(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/metal_3x2x3");
            Vector3 scale = new Vector3(300f, 200f, 300f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);

            platform.Texture = this.randomMetalTexture();

            return platform;
        }
        /// <summary>
        /// Loads metal_3x1x2 at (300, 100, 200) with a PI/2 turn; the 2x1x3 maker reuses the same
        /// file unrotated.
        /// </summary>
        public Platform makeWorld_Metal_3x1x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/metal_3x1x2");
            Vector3 scale = new Vector3(300f, 100f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;

            platform.Texture = this.randomMetalTexture();

            return platform;
        }
        /// <summary>
        /// Same metal_3x1x2 file at (200, 100, 300) with no turn.
        /// </summary>
        public Platform makeWorld_Metal_2x1x3(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/metal_3x1x2");
            Vector3 scale = new Vector3(200f, 100f, 300f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);

            platform.Texture = this.randomMetalTexture();

            return platform;
        }
        /// <summary>
        /// Metal 300 cube with a random colour.
        /// </summary>
        public Platform makeWorld_Metal_3x3x3(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/metal_3x3x3");
            Vector3 scale = new Vector3(300f, 300f, 300f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);

            platform.Texture = this.randomMetalTexture();

            return platform;
        }

        /// <summary>
        /// Loads metal_4x1x1 at (400, 100, 100) with a PI/2 turn; the 1x1x4 maker reuses it
        /// unrotated.
        /// </summary>
        public Platform makeWorld_Metal_4x1x1(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/metal_4x1x1");
            Vector3 scale = new Vector3(400f, 100f, 100f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;

            platform.Texture = this.randomMetalTexture();

            return platform;
        }
        /// <summary>
        /// Same metal_4x1x1 file at (100, 100, 400) without rotation.
        /// </summary>
        public Platform makeWorld_Metal_1x1x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/metal_4x1x1");
            Vector3 scale = new Vector3(100f, 100f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);

            platform.Texture = this.randomMetalTexture();

            return platform;
        }
        /// <summary>
        /// Loads metal_4x1x2 at (400, 100, 200) with a PI/2 turn.
        /// </summary>
        public Platform makeWorld_Metal_4x1x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/metal_4x1x2");
            Vector3 scale = new Vector3(400f, 100f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;

            platform.Texture = this.randomMetalTexture();

            return platform;
        }
        /// <summary>
        /// Same metal_4x1x2 file at (200, 100, 400), unrotated.
        /// </summary>
        public Platform makeWorld_Metal_2x1x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/metal_4x1x2");
            Vector3 scale = new Vector3(200f, 100f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);

            platform.Texture = this.randomMetalTexture();

            return platform;
        }
        

        
        
        /// <summary>
        /// Calls Game1.randomNumber.Next(0, 5); values 0 to 3 pick blue, green, orange and red, and
        /// any other value falls to violet. If randomNumber is a System.Random, the upper bound is
        /// exclusive, so the draw is 0 to 4 and each colour comes up about one time in five. Adding
        /// a colour means raising that bound and adding a branch together.
        /// </summary>
        private Texture2D randomMetalTexture()
        {
            // Load std metal texture for each platform.
            
            int random = Game1.randomNumber.Next(0, 5);
            // Left unassigned here; every branch below assigns it, and the final else is what lets
            // the return compile, since C# needs definite assignment.
            Texture2D texture;

            if (random == 0)
            {
                texture = game.levelContent.Load<Texture2D>("Models/Levels/Metal/metal_blue");
            }
            else if (random == 1)
            {
                texture = game.levelContent.Load<Texture2D>("Models/Levels/Metal/metal_green");
            }
            else if (random == 2)
            {
                texture = game.levelContent.Load<Texture2D>("Models/Levels/Metal/metal_orange");
            }
            else if (random == 3)
            {
                texture = game.levelContent.Load<Texture2D>("Models/Levels/Metal/metal_red");
            }
            else
            {
                texture = game.levelContent.Load<Texture2D>("Models/Levels/Metal/metal_violet");
            }

            return texture;
        }

        /// <summary>
        /// Loads metalFence_100x50x20 at (100, 50, 20) with a PI/2 turn; the 20x50x100 maker reuses
        /// the file unrotated.
        /// </summary>
        public Platform makeDeco_MetalFence_100x50x20(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/metalFence_100x50x20");
            Vector3 scale = new Vector3(100f, 50f, 20f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Same fence file at (20, 50, 100) with no rotation.
        /// </summary>
        public Platform makeDeco_MetalFence_20x50x100(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/metalFence_100x50x20");
            Vector3 scale = new Vector3(20f, 50f, 100f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }

        /// <summary>
        /// Metal platform 300 by 100 by 300; unlike the metal blocks it gets no random texture.
        /// </summary>
        public Platform makeWorld_MetalPlatform_3x1x3(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/platform_3x1x3");
            Vector3 scale = new Vector3(300f, 100f, 300f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// 300 cube metal platform, with no random texture either.
        /// </summary>
        public Platform makeWorld_MetalPlatform_3x3x3(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/platform_3x3x3");
            Vector3 scale = new Vector3(300f, 300f, 300f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Moving version of the 300 cube metal platform on the waitForPlayer overload.
        /// </summary>
        public Platform_Moving makeWorld_MetalPlatform_3x3x3_Moving(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, bool waitForPlayer, float moveSpeed, float restTime)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/platform_3x3x3");
            Vector3 scale = new Vector3(300f, 300f, 300f);
            PlatformType type = PlatformType.Normal;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, waitForPlayer, moveSpeed, restTime, game);
            entities.Add(platform);
            return platform;
        }

        /// <summary>
        /// Conveyors take a unit direction vector, with no speed factor. This one pairs +X with a
        /// 3PI/2 turn and keeps the model's texture, while each of the other three conveyor makers
        /// loads its own colour.
        /// </summary>
        public Platform_Conveyor makeWorld_Conveyor_3x1x3_Right(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/conveyor_3x1x3");
            Vector3 scale = new Vector3(300f, 100f, 300f);

            Platform_Conveyor platform = new Platform_Conveyor(position, model, scale, new Vector3(1f, 0f, 0f), game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f * 3f;
            return platform;
        }

        /// <summary>
        /// -X direction with a PI/2 turn and the conveyor_green texture.
        /// </summary>
        public Platform_Conveyor makeWorld_Conveyor_3x1x3_Left(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/conveyor_3x1x3");
            Vector3 scale = new Vector3(300f, 100f, 300f);

            Platform_Conveyor platform = new Platform_Conveyor(position, model, scale, new Vector3(-1f, 0f, 0f), game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            platform.Texture = game.levelContent.Load<Texture2D>("Models/Levels/Metal/conveyor_green");
            return platform;
        }
        /// <summary>
        /// -Z direction, no turn, conveyor_blue texture.
        /// </summary>
        public Platform_Conveyor makeWorld_Conveyor_3x1x3_Forward(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/conveyor_3x1x3");
            Vector3 scale = new Vector3(300f, 100f, 300f);

            Platform_Conveyor platform = new Platform_Conveyor(position, model, scale, new Vector3(0f, 0f, -1f), game);
            entities.Add(platform);
            platform.Texture = game.levelContent.Load<Texture2D>("Models/Levels/Metal/conveyor_blue");
            return platform;
        }
        /// <summary>
        /// +Z direction with a PI turn and the conveyor_yellow texture; the direction-to-turn
        /// pairing matches the launcher makers.
        /// </summary>
        public Platform_Conveyor makeWorld_Conveyor_3x1x3_Back(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Metal/conveyor_3x1x3");
            Vector3 scale = new Vector3(300f, 100f, 300f);

            Platform_Conveyor platform = new Platform_Conveyor(position, model, scale, new Vector3(0f, 0f, 1f), game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI;
            platform.Texture = game.levelContent.Load<Texture2D>("Models/Levels/Metal/conveyor_yellow");
            return platform;
        }
        #endregion MetalWorld

        #region LavaWorld

        /// <summary>
        /// Every makeWorld_Lava maker, moving ones included, uses PlatformType.Death, while the
        /// Rock and LavaMetal makers in this region use Normal.
        /// </summary>
        public Platform makeWorld_Lava_2x2x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lava_2x2x2");
            Vector3 scale = new Vector3(200f, 200f, 200f);
            PlatformType type = PlatformType.Death;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Fixes waitForPlayer to false and restTime to 500, so callers choose only the route and
        /// moveSpeed.
        /// </summary>
        public Platform_Moving makeWorld_Lava_2x2x2_Moving(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, float moveSpeed)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lava_2x2x2");
            Vector3 scale = new Vector3(200f, 200f, 200f);
            PlatformType type = PlatformType.Death;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, false, moveSpeed, 500, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Loads lava_2x2x4 at (200, 200, 400) with a PI/2 turn; the 4x2x2 maker uses the same file
        /// unrotated.
        /// </summary>
        public Platform makeWorld_Lava_2x2x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lava_2x2x4");
            Vector3 scale = new Vector3(200f, 200f, 400f);
            PlatformType type = PlatformType.Death;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Same lava_2x2x4 file at (400, 200, 200), no turn.
        /// </summary>
        public Platform makeWorld_Lava_4x2x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lava_2x2x4");
            Vector3 scale = new Vector3(400f, 200f, 200f);
            PlatformType type = PlatformType.Death;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Lava 300 cube, Death-typed.
        /// </summary>
        public Platform makeWorld_Lava_3x3x3(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lava_3x3x3");
            Vector3 scale = new Vector3(300f, 300f, 300f);
            PlatformType type = PlatformType.Death;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Moving lava 300 cube: waitForPlayer fixed to false, but restTime comes from the caller,
        /// unlike the 2x2x2 moving lava.
        /// </summary>
        public Platform_Moving makeWorld_Lava_3x3x3_Moving(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, float moveSpeed, float restTime)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lava_3x3x3");
            Vector3 scale = new Vector3(300f, 300f, 300f);
            PlatformType type = PlatformType.Death;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, false, moveSpeed, restTime, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Lava 400 cube.
        /// </summary>
        public Platform makeWorld_Lava_4x4x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lava_4x4x4");
            Vector3 scale = new Vector3(400f, 400f, 400f);
            PlatformType type = PlatformType.Death;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Loads lava_4x4x8 at (400, 400, 800) with a PI/2 turn.
        /// </summary>
        public Platform makeWorld_Lava_4x4x8(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lava_4x4x8");
            Vector3 scale = new Vector3(400f, 400f, 800f);
            PlatformType type = PlatformType.Death;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Same lava_4x4x8 file at (800, 400, 400) without rotation.
        /// </summary>
        public Platform makeWorld_Lava_8x4x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lava_4x4x8");
            Vector3 scale = new Vector3(800f, 400f, 400f);
            PlatformType type = PlatformType.Death;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Lava 500 cube.
        /// </summary>
        public Platform makeWorld_Lava_5x5x5(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lava_5x5x5");
            Vector3 scale = new Vector3(500f, 500f, 500f);
            PlatformType type = PlatformType.Death;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Single Death slab 5000 by 50 by 5000.
        /// </summary>
        public Platform makeWorld_LavaSurface_5000x50x5000(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lavaSurface_5000x50x5000");
            Vector3 scale = new Vector3(5000f, 50f, 5000f);
            PlatformType type = PlatformType.Death;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Same slab on a Platform_Moving route, with waitForPlayer fixed to false and moveSpeed
        /// and restTime from the caller.
        /// </summary>
        public Platform_Moving makeWorld_LavaSurface_5000x50x5000_Moving(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, float moveSpeed, float restTime)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lavaSurface_5000x50x5000");
            Vector3 scale = new Vector3(5000f, 50f, 5000f);
            PlatformType type = PlatformType.Death;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, false, moveSpeed, restTime, game);
            entities.Add(platform);
            return platform;
        }

        /// <summary>
        /// Rock pieces are PlatformType.Normal and sized at 100 per unit; this one is a 100 cube.
        /// </summary>
        public Platform makeWorld_Rock_1x1x1(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/rock_1x1x1");
            Vector3 scale = new Vector3(100f, 100f, 100f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Loads rock_2x1x1 at (200, 100, 100) with a PI/2 turn.
        /// </summary>
        public Platform makeWorld_Rock_2x1x1(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/rock_2x1x1");
            Vector3 scale = new Vector3(200f, 100f, 100f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Same rock_2x1x1 file at (100, 100, 200), unrotated.
        /// </summary>
        public Platform makeWorld_Rock_1x1x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/rock_2x1x1");
            Vector3 scale = new Vector3(100f, 100f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Rock slab 200 by 100 by 200.
        /// </summary>
        public Platform makeWorld_Rock_2x1x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/rock_2x1x2");
            Vector3 scale = new Vector3(200f, 100f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Rock 200 cube.
        /// </summary>
        public Platform makeWorld_Rock_2x2x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/rock_2x2x2");
            Vector3 scale = new Vector3(200f, 200f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Loads rock_3x2x2 at (300, 200, 200) with a PI/2 turn.
        /// </summary>
        public Platform makeWorld_Rock_3x2x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/rock_3x2x2");
            Vector3 scale = new Vector3(300f, 200f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Same rock_3x2x2 file at (200, 200, 300), no turn.
        /// </summary>
        public Platform makeWorld_Rock_2x2x3(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/rock_3x2x2");
            Vector3 scale = new Vector3(200f, 200f, 300f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// X and Z are both 300, yet it still gets a PI/2 turn; it has no paired maker sharing the
        /// file.
        /// </summary>
        public Platform makeWorld_Rock_3x4x3(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/rock_3x4x3");
            Vector3 scale = new Vector3(300f, 400f, 300f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Loads rock_4x2x2 at (400, 200, 200) with a PI/2 turn.
        /// </summary>
        public Platform makeWorld_Rock_4x2x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/rock_4x2x2");
            Vector3 scale = new Vector3(400f, 200f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Same rock_4x2x2 file at (200, 200, 400), no turn.
        /// </summary>
        public Platform makeWorld_Rock_2x2x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/rock_4x2x2");
            Vector3 scale = new Vector3(200f, 200f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Rock 400 cube.
        /// </summary>
        public Platform makeWorld_Rock_4x4x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/rock_4x4x4");
            Vector3 scale = new Vector3(400f, 400f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Loads rock_8x4x4 at (800, 400, 400) with a PI/2 turn.
        /// </summary>
        public Platform makeWorld_Rock_8x4x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/rock_8x4x4");
            Vector3 scale = new Vector3(800f, 400f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Same rock_8x4x4 file at (400, 400, 800), unrotated.
        /// </summary>
        public Platform makeWorld_Rock_4x4x8(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/rock_8x4x4");
            Vector3 scale = new Vector3(400f, 400f, 800f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }

        /// <summary>
        /// LavaMetal pieces are Normal platforms sized at 100 per unit; this one is a 100 cube.
        /// </summary>
        public Platform makeWorld_LavaMetal_1x1x1(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lavaMetal_1x1x1");
            Vector3 scale = new Vector3(100f, 100f, 100f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Loads lavaMetal_2x1x1 at (200, 100, 100) with a PI/2 turn.
        /// </summary>
        public Platform makeWorld_LavaMetal_2x1x1(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lavaMetal_2x1x1");
            Vector3 scale = new Vector3(200f, 100f, 100f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Same lavaMetal_2x1x1 file at (100, 100, 200), unrotated.
        /// </summary>
        public Platform makeWorld_LavaMetal_1x1x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lavaMetal_2x1x1");
            Vector3 scale = new Vector3(100f, 100f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// LavaMetal slab 200 by 100 by 200.
        /// </summary>
        public Platform makeWorld_LavaMetal_2x1x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lavaMetal_2x1x2");
            Vector3 scale = new Vector3(200f, 100f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// LavaMetal 200 cube.
        /// </summary>
        public Platform makeWorld_LavaMetal_2x2x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lavaMetal_2x2x2");
            Vector3 scale = new Vector3(200f, 200f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// LavaMetal slab 300 by 100 by 300.
        /// </summary>
        public Platform makeWorld_LavaMetal_3x1x3(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lavaMetal_3x1x3");
            Vector3 scale = new Vector3(300f, 100f, 300f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// LavaMetal 300 cube.
        /// </summary>
        public Platform makeWorld_LavaMetal_3x3x3(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lavaMetal_3x3x3");
            Vector3 scale = new Vector3(300f, 300f, 300f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Moving LavaMetal 300 cube on the waitForPlayer overload, with all timing values from the
        /// caller.
        /// </summary>
        public Platform_Moving makeWorld_LavaMetal_3x3x3_Moving(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, bool waitForPlayer, float moveSpeed, float restTime)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lavaMetal_3x3x3");
            Vector3 scale = new Vector3(300f, 300f, 300f);
            PlatformType type = PlatformType.Normal;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, waitForPlayer, moveSpeed, restTime, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// LavaMetal 400 cube.
        /// </summary>
        public Platform makeWorld_LavaMetal_4x4x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lavaMetal_4x4x4");
            Vector3 scale = new Vector3(400f, 400f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }
        /// <summary>
        /// Loads lavaMetal_4x1x2 at (400, 100, 200) with a PI/2 turn.
        /// </summary>
        public Platform makeWorld_LavaMetal_4x1x2(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lavaMetal_4x1x2");
            Vector3 scale = new Vector3(400f, 100f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Moving version of the turned 4x1x2 piece: waitForPlayer comes from the caller but
        /// restTime is fixed at 500.
        /// </summary>
        public Platform_Moving makeWorld_LavaMetal_4x1x2_Moving(Vector3 pos1, Vector3 pos2, Vector3 pos3, Vector3 pos4, bool waitForPlayer, float moveSpeed)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lavaMetal_4x1x2");
            Vector3 scale = new Vector3(400f, 100f, 200f);
            PlatformType type = PlatformType.Normal;

            Platform_Moving platform = new Platform_Moving(pos1, model, scale, type, pos2, pos3, pos4, waitForPlayer, moveSpeed, 500, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// Same lavaMetal_4x1x2 file at (200, 100, 400), unrotated.
        /// </summary>
        public Platform makeWorld_LavaMetal_2x1x4(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/lavaMetal_4x1x2");
            Vector3 scale = new Vector3(200f, 100f, 400f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }

        /// <summary>
        /// sTites decoration 30 by 60 by 100 with a PI/2 turn; no paired maker reuses its file.
        /// </summary>
        public Platform makeDeco_sTites_30x60x100(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/sTites_30x60x100");
            Vector3 scale = new Vector3(30f, 60f, 100f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            platform.rotationY = (float)Math.PI / 2f;
            return platform;
        }
        /// <summary>
        /// sTites decoration 60 on each axis from its own file.
        /// </summary>
        public Platform makeDeco_sTites_60x60x60(Vector3 position)
        {
            Model model = game.levelContent.Load<Model>("Models/Levels/Lava/sTites_60x60x60");
            Vector3 scale = new Vector3(60f, 60f, 60f);
            PlatformType type = PlatformType.Normal;

            Platform platform = new Platform(position, model, scale, type, game);
            entities.Add(platform);
            return platform;
        }

        #endregion LavaWorld

        #endregion World Items
    }
}

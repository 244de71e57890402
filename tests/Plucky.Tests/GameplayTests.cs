/*
 * Drives the single shared game through GameHost from its title screen onward, one test for each
 * stage of play. Assertions check public game state plus a few private fields read by reflection.
 * Each test starts from whatever screen the previous one left, so several first step until fading
 * ends or switch state themselves, and most rebuild an emptied level with Arena. Input goes
 * through VirtualGamePad, whose Held and stick values stay set across frames until a test clears
 * them, so a test that leaves them set passes that input on to the next test.
 */
using _3D_Platformer;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Plucky.Tests;

/// <summary>
/// The tests of the one game of the run, in the order written (the first ones see its start):
/// here one test for each part of play, in the order a player meets them.
/// </summary>
[Collection("Game")]
public partial class PluckyTests(GameHost host)
{
    /// <summary>
    /// These accessors read live values on every call, so an assertion sees the state after the
    /// latest step. Field walks up the base types until it finds the named private field and throws
    /// MissingFieldException if none has it.
    /// </summary>
    Game1 Game => host.Game;
    EntityFactory Factory => host.Game.factory;
    static Player Player => Game1.Player;
    static string Anim => GameHost.Field<string>(Player, "currentAnim");
    Cue Music => GameHost.Field<Cue>(Game, "music");

    [Fact]
    public void Start_OpensOnTheTitleWithTheTitleMusic()
    {
        // This test runs first, so these five frames are the first the game steps after the single
        // frame GameHost's constructor ran.
        host.Step(5);
        Assert.Equal(GameState.Title, Game.GameState);
        Assert.Equal("m_title", Music.Name);
        Assert.True(Music.IsPlaying);
    }

    [Fact]
    public void Title_StartAfterTheSplashTakesControlLoadsDefaultsAndGoesToLevelSelect()
    {
        // HOME points at a fresh temporary directory, so on this first start no save file can
        // exist yet.
        Assert.False(File.Exists(host.SavePath));
        host.Run(() =>
        {
            // Non-default values are set first so that the assertions below can see Start replace
            // them with the defaults.
            Game1.controllingPlayer = PlayerIndex.Four;
            Game.ShowHUD = Game.InvertedCamera = false;
            Game.bestTimes[1, 2] = 1234;
        });
        VirtualGamePad.Held = VirtualButtons.Start;
        // Start stays held on every frame; the returned count is how many frames passed before the
        // level select appeared.
        int frames = host.StepUntil(() => Game.GameState == GameState.LevelSelect, 400);
        VirtualGamePad.Held = 0;

        // 2750 / 16 is 171 in integer division, so Start must take effect no earlier than frame
        // 172.
        Assert.True(frames > 2750 / 16, "Start is taken only once the splash is gone");
        Assert.Equal(PlayerIndex.One, Game1.controllingPlayer);
        Assert.Equal(0, Game.bestTimes[1, 2]);
        Assert.True(Game.ShowHUD && Game.InvertedCamera);
    }

    [Fact]
    public void LevelSelect_StickMovesTheSelectorAndAStartsOnlyAnOpenLevel()
    {
        // An earlier failure can leave the game elsewhere, so the test forces the level select
        // before it relies on it.
        host.StepUntil(() => !Game.Fading);
        if (Game.GameState != GameState.LevelSelect)
        {
            host.Run(() => Game.changeGameState(GameState.LevelSelect));
            host.StepUntil(() => Game.GameState == GameState.LevelSelect && !Game.Fading);
        }
        var select = Game.LSelectScreen;
        host.Run(() => select.row = select.column = 0);
        // Only world 1, level 1 is open (status 1); world 2, level 2 is locked (status 0).
        Assert.Equal(1, Game.levelStatus[0, 0]);
        Assert.Equal(0, Game.levelStatus[1, 1]);

        // Each Flick is one pushed frame and one released frame, so it counts as a single move of
        // the selector.
        host.Flick(1, 0);
        host.Flick(0, -1);
        Assert.Equal((1, 1), (select.column, select.row));
        // A on the locked level starts no fade and leaves the screen where it is.
        host.Press(VirtualButtons.A);
        host.Step(20);
        Assert.Equal(GameState.LevelSelect, Game.GameState);
        Assert.False(Game.Fading);

        for (int i = 0; i < 3; i++) host.Flick(0, -1);
        Assert.Equal((5, 1), (select.column, select.row));
        host.Flick(0, 1);
        Assert.Equal((3, 1), (select.column, select.row));
        for (int i = 0; i < 3; i++) host.Flick(0, 1);
        host.Flick(-1, 0);
        Assert.Equal((0, 0), (select.column, select.row));

        // The selector is back on the open first level, so A begins loading Level1_1.
        host.Press(VirtualButtons.A);
        host.StepUntil(() => Game.GameState == GameState.Loading, 30);
        Assert.IsType<Level1_1>(Game.CurrentLevel);
    }

    [Fact]
    public void Loading_BuildsEachOfTheTwentyLevelsAndPlacesThePlayerAtItsStart()
    {
        // Waits for the load that the previous test started to finish before loading every level
        // again.
        host.StepUntil(() => Game.GameState != GameState.Loading && !Game.Fading, 400);
        for (int world = 0; world < 4; world++)
            for (int level = 0; level < 5; level++)
            {
                // The lambda captures world and level, but Run blocks until it has run, so each
                // call sees the values of its own iteration.
                host.Run(() => Game.playLevel(world, level));
                // Once entities exist the level is still Loading, yet the player already stands at
                // the level's start.
                host.StepUntil(() => EntityFactory.Entities.Count > 0, 200);
                Assert.Equal(GameState.Loading, Game.GameState);
                Assert.Equal(Game.CurrentLevel.startPosition, Player.Position);
                host.StepUntil(() => Game.GameState == GameState.Playing, 200);

                // The class name for world 1 level 1 is Level1_1, so indices are shifted by one.
                Assert.Equal($"Level{world + 1}_{level + 1}", Game.CurrentLevel.GetType().Name);
                Assert.Contains(EntityFactory.Entities, e => e is Platform_EndZone);
                Assert.NotNull(Game.Skybox);
                Assert.Equal(Game.CurrentLevel.levelMusic, Music.Name);
                host.StepUntil(() => !Game.Fading);
            }
    }

    [Fact]
    public void Moving_StickRunsRelativeToTheCameraAJumpsAndGravityBringsItDown()
    {
        var start = host.Arena();
        // The camera is turned first, so forward and right are checked against a turned camera
        // rather than its starting direction.
        VirtualGamePad.RightStick = (1, 0);
        host.Step(10);
        VirtualGamePad.RightStick = (0, 0);

        // Stick up (0, 1) must run along the camera's forward axis and stick right (1, 0) along
        // its right axis.
        foreach (var (x, y) in new[] { (0f, 1f), (1f, 0f) })
        {
            host.Step(20);
            var axis = x == 0 ? Game1.Camera.NormalizedForward : Game1.Camera.NormalizedRight;
            var from = Player.Position;
            VirtualGamePad.LeftStick = (x, y);
            host.Step(15);
            VirtualGamePad.LeftStick = (0, 0);
            var run = Player.Position - from;
            Assert.True(run.Length() > 40);
            // A dot product above 0.95 allows a deviation of about 18 degrees from the axis.
            Assert.True(Vector3.Dot(Vector3.Normalize(run), axis) > 0.95f);
        }

        host.Step(20);
        VirtualGamePad.Held = VirtualButtons.A;
        host.Step();
        Assert.True(Player.Velocity.Y > 0);
        host.Step(15);
        Assert.True(Player.Position.Y > start.Y + 100);
        // Vertical velocity drops to zero once the player is back on the ground.
        host.StepUntil(() => Player.Velocity.Y == 0, 120);
        VirtualGamePad.Held = 0;
        Assert.Equal(start.Y, Player.Position.Y, 0.5f);

        host.Put(Player.Position + new Vector3(0, 1200, 0));
        float slowest = 0;
        host.Step();
        // slowest starts at 0 and keeps the most negative vertical speed seen during the fall.
        host.StepUntil(() => { slowest = Math.Min(slowest, Player.Velocity.Y); return Player.Velocity.Y == 0; }, 200);
        // From 1200 units up the fall speed levels off between 780 and 824 units downward rather
        // than growing until impact.
        Assert.InRange(slowest, -800 - 24, -780);
        Assert.Equal(start.Y, Player.Position.Y, 0.5f);
    }

    [Fact]
    public void Camera_FollowsOnASpringAndTheRightStickOrbitsBothWaysAndZooms()
    {
        host.Arena();
        host.Step(30);
        var camera = Game1.Camera;
        // Returns the Y part of the cross product of the forward vectors before and after a push;
        // its sign gives the turn direction.
        float Turn(bool inverted)
        {
            Game.InvertedCamera = inverted;
            var before = camera.NormalizedForward;
            VirtualGamePad.RightStick = (1, 0);
            host.Step(10);
            VirtualGamePad.RightStick = (0, 0);
            host.Step(30);
            return Vector3.Cross(before, camera.NormalizedForward).Y;
        }
        float inverted = Turn(true), normal = Turn(false);
        // Inversion is restored to true, the default the title test expects.
        Game.InvertedCamera = true;
        Assert.True(inverted > 0.1f && normal < -0.1f);

        float distance = Vector3.Distance(camera.Position, Player.Position);
        // Pulling the right stick down zooms out by more than 100 units.
        VirtualGamePad.RightStick = (0, -1);
        host.Step(10);
        VirtualGamePad.RightStick = (0, 0);
        host.Step(40);
        Assert.True(Vector3.Distance(camera.Position, Player.Position) > distance + 100);

        var offset = camera.Position - Player.Position;
        // After a 200-unit teleport, one frame later the camera still lags by over 100 units, and
        // within 60 frames it is back within 10 of its old offset.
        host.Put(Player.Position + new Vector3(200, 0, 0));
        host.Step();
        Assert.True(Vector3.Distance(camera.Position - Player.Position, offset) > 100);
        host.Step(60);
        Assert.True(Vector3.Distance(camera.Position - Player.Position, offset) < 10);
    }

    [Fact]
    public void Platforms_InALevelMovingOnesMoveAndLaunchersFireBombs()
    {
        // World 2, level 3 (Level2_3), which has moving platforms and ten 200-unit bombs.
        host.Play(1, 2);
        var moving = EntityFactory.Entities.OfType<Platform_Moving>().ToList();
        var before = moving.Select(p => p.Position).ToList();
        var bombs = EntityFactory.Entities.OfType<Platform_Bomb_200>().ToList();
        var flying = bombs.Where(b => b.Alive).ToDictionary(b => b, b => b.Position);
        host.Step(60);

        Assert.Equal(10, bombs.Count);
        Assert.Equal(3, flying.Count);
        Assert.All(flying, b => Assert.True(Vector3.Distance(b.Key.Position, b.Value) > 100));
        Assert.True(moving.Where((p, i) => p.Position != before[i]).Count() > 5);
    }

    [Fact]
    public void Hud_TheTimerRunsWhilePlayingAndBackTogglesIt()
    {
        host.Arena();
        float timer = Game.levelTimer;
        host.Step(10);
        // Ten frames add exactly 160 to the timer, 16 per frame.
        Assert.Equal(timer + 160, Game.levelTimer);
        Assert.True(Game.ShowHUD);
        host.Press(VirtualButtons.Back);
        Assert.False(Game.ShowHUD);
        host.Press(VirtualButtons.Back);
        Assert.True(Game.ShowHUD);
    }

    [Fact]
    public void Pause_StartPausesAndResumesYSwitchesCameraXRestartsBackLeaves()
    {
        var start = host.Arena();
        // The stick stays pushed through the pause, so any movement while paused would show up as
        // a change in position.
        VirtualGamePad.LeftStick = (0, 1);
        host.Step(10);
        host.Press(VirtualButtons.Start);
        Assert.Equal(GameState.Paused, Game.GameState);
        var (where, timer) = (Player.Position, Game.levelTimer);
        host.Step(20);
        Assert.Equal((where, timer), (Player.Position, Game.levelTimer));

        host.Press(VirtualButtons.Y);
        Assert.False(Game.InvertedCamera);
        host.Press(VirtualButtons.Y);
        Assert.True(Game.InvertedCamera);
        host.Press(VirtualButtons.Start);
        Assert.Equal(GameState.Playing, Game.GameState);
        host.Step(5);
        VirtualGamePad.LeftStick = (0, 0);
        Assert.True(Game.levelTimer > timer);

        host.Press(VirtualButtons.Start);
        // X is held for a single frame with no release frame, so the state is checked right after
        // the restart.
        VirtualGamePad.Held = VirtualButtons.X;
        host.Step();
        VirtualGamePad.Held = 0;
        Assert.Equal(GameState.Playing, Game.GameState);
        // At most one frame's worth of time has passed since the restart.
        Assert.True(Game.levelTimer <= 16);
        Assert.True(Vector3.Distance(start, Player.Position) < 2);

        host.Step();
        host.Press(VirtualButtons.Start);
        host.Press(VirtualButtons.Back);
        host.StepUntil(() => Game.GameState == GameState.LevelSelect, 30);
    }

    [Fact]
    public void Defeat_FallingBelowKillDepthShowsDefeatThenRestartsAfterTwoSeconds()
    {
        var start = host.Arena();
        host.Put(new Vector3(start.X, Game.CurrentLevel.killDepth - 10, start.Z));
        host.StepUntil(() => Game.GameState == GameState.Defeat, 30);
        int frames = host.StepUntil(() => Game.GameState == GameState.Playing, 300);
        // 2000 / 16 is 125, so the restart must come between frame 125 and frame 165.
        Assert.InRange(frames, 2000 / 16, 2000 / 16 + 40);
        Assert.True(Vector3.Distance(start, Player.Position) < 2);
        Assert.True(Game.levelTimer <= 16);
    }

    [Fact]
    public void Victory_TheEndFlagShowsTheTimeAndStartKeepsItSavesAndRefreshesMedals()
    {
        host.Play(0, 0);
        // A zero best time means this run sets a record.
        host.Run(() => Game.bestTimes[0, 0] = 0);
        host.Step(20);
        host.Put(EntityFactory.Entities.OfType<Platform_EndZone>().Single().Position);
        host.StepUntil(() => Game.GameState == GameState.Victory && !Game.Fading, 40);
        float time = Game.levelTimer;
        host.Step();
        Assert.Equal("Menus/Victory/victory_gold", GameHost.Field<Texture2D>(Game.VictoryScreen, "currentBG").Name);
        Assert.Equal("s_applause", GameHost.Field<Cue>(Game.VictoryScreen, "currentCue").Name);

        host.Step(40);
        VirtualGamePad.Held = VirtualButtons.Start;
        host.StepUntil(() => Game.GameState == GameState.LevelSelect, 200);
        VirtualGamePad.Held = 0;
        host.Step();
        // The kept best time, the unchanged timer, the save file and the medals are checked only
        // after Start has returned to the level select.
        Assert.Equal(time, Game.bestTimes[0, 0]);
        Assert.Equal(time, Game.levelTimer);
        Assert.True(File.Exists(host.SavePath));
        // Status 4 on 1-1 and status 1 on 1-2 show that the medal was given and the next level
        // opened.
        Assert.Equal(4, Game.levelStatus[0, 0]);
        Assert.Equal(1, Game.levelStatus[0, 1]);
    }

    [Fact]
    public void Saving_BestTimesAndOptionsWrittenAreReadBackAtTheNextStart()
    {
        host.Run(() =>
        {
            File.Delete(host.SavePath);
            Game.saveGame.Load(); // a first start: with no save yet, the load falls back to defaults
            Game.bestTimes[3, 4] = 77777;
            Game.ShowHUD = Game.InvertedCamera = false;
            Game.saveGame.Save();
            // allDone is cleared so that the failing save below can show that it left it false.
            Game.VictoryScreen.allDone = false;
            Game.bestTimes[3, 4] = 0;
            Game.ShowHUD = Game.InvertedCamera = true;
            new SaveGame(Game).Load();
        });
        Assert.Equal(77777, Game.bestTimes[3, 4]);
        Assert.False(Game.ShowHUD || Game.InvertedCamera);
        host.Run(() => Game.ShowHUD = Game.InvertedCamera = true);

        // a folder where the save file goes makes a save fail; once it is gone, the victory screen's next try saves
        File.Delete(host.SavePath);
        // A folder where the save file should be makes the save fail.
        Directory.CreateDirectory(host.SavePath);
        host.Run(() => Game.saveGame.Save());
        Assert.False(Game.VictoryScreen.allDone);
        Directory.Delete(host.SavePath);
        host.Run(() => Game.saveGame.Save());
        Assert.True(Game.VictoryScreen.allDone);
        // The flag is cleared again so later tests start from false.
        host.Run(() => Game.VictoryScreen.allDone = false);
    }

    [Fact]
    public void Sound_JumpLandAndStepsPlayTheirCuesAndTheLevelHasItsMusic()
    {
        host.Arena();
        // Reads one of the player's private Cue fields by name.
        Cue Cue(string name) => GameHost.Field<Cue>(Player, name);
        Assert.Equal(Game.CurrentLevel.levelMusic, Music.Name);
        Assert.True(Music.IsPlaying);

        VirtualGamePad.Held = VirtualButtons.A;
        host.Step();
        Assert.Equal("jump", Cue("otherCue").Name);
        Assert.True(Cue("otherCue").IsPlaying);
        host.StepUntil(() => Player.Velocity.Y == 0, 120);
        VirtualGamePad.Held = 0;
        host.Step();
        Assert.Equal("s_land", Cue("otherCue").Name);

        VirtualGamePad.LeftStick = (0, 1);
        host.Step(3);
        Assert.Equal("s_step", Cue("walkingCue").Name);
        Assert.True(Cue("walkingCue").IsPlaying);
        VirtualGamePad.LeftStick = (0, 0);
        host.Step();
        // One frame after the stick is released, the walking cue field is null.
        Assert.Null(Cue("walkingCue"));
    }

    [Fact]
    public void Animation_ThePlayerIdlesRunsJumpsAndFalls()
    {
        host.Arena();
        host.Step(5);
        Assert.Equal("Idle", Anim);
        VirtualGamePad.LeftStick = (0, 1);
        host.Step(5);
        Assert.Equal("Run", Anim);
        VirtualGamePad.LeftStick = (0, 0);
        host.Step(20);
        Assert.Equal("Idle", Anim);
        VirtualGamePad.Held = VirtualButtons.A;
        host.Step(2);
        Assert.Equal("Jump", Anim);
        // Steps until the jump passes its peak; one frame after that the animation is Fall.
        host.StepUntil(() => Player.Velocity.Y < 0, 60);
        host.Step();
        Assert.Equal("Fall", Anim);
        VirtualGamePad.Held = 0;
    }
}

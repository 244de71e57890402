/*
 * Checks single rules of the game in isolation, mostly by building objects at x of 5000 and beyond
 * on the emptied level that Arena makes, away from its start ground. Each test sets up its own
 * pieces, steps frames, and then returns the player or the shared values it changed, such as
 * bestTimes, to their defaults so later tests start clean. Timings are checked as frame counts at
 * 16 game milliseconds per frame, with a few frames of slack either way.
 */
using _3D_Platformer;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Plucky.Tests;

/// <summary>The rules, branches and error paths that play rests on.</summary>
public partial class PluckyTests
{

    [Fact]
    public void CheckForCollisions_PushesTheFirstBoxOutAlongTheLeastIntrusiveAxis()
    {
        // The model is loaded and the entities are built on the game thread. Two blocks of the
        // same size are used, and each moving block is tested against the block at the origin.
        var pushes = host.Run(() =>
        {
            var model = Game.levelContent.Load<Model>("Models/Levels/Grass/block_2x2x2");
            var still = new Entity3D(Vector3.Zero, model, new Vector3(100), Game);
            return new[] { new Vector3(0, 90, 0), new Vector3(-90, 0, 0), new Vector3(0, 0, 95), new Vector3(20, -80, 0), new Vector3(0, 100, 0) }
                .Select(p => Utility.checkForCollisions(new Entity3D(p, model, new Vector3(100), Game), still)).ToArray();
        });
        // The blocks overlap by 100 minus their offset on each axis. At (20, -80, 0) the overlap
        // is 80 on X and 20 on Y, so the push is 20 along negative Y. At an offset of exactly 100
        // they only touch, so there is no push.
        Assert.Equal(new[] { new Vector3(0, 10, 0), new Vector3(-10, 0, 0), new Vector3(0, 0, 5), new Vector3(0, -20, 0), Vector3.Zero }, pushes);
    }

    [Fact]
    public void ContentBuilder_ReadsDecimalPointSizesUnderACommaCulture()
    {
        var dir = Directory.CreateDirectory(Path.Combine(host.Home, "content")).FullName;
        // One tab-separated line gives the name box, the type model, the size 0.5 1.5 2 and a
        // colour.
        File.WriteAllText(Path.Combine(dir, "assets.txt"), "box\tmodel\t0.5 1.5 2\t#ffffff\n");
        var builder = new System.Diagnostics.ProcessStartInfo("dotnet",
            [AppContext.BaseDirectory.Replace("tests/Plucky.Tests", "ContentBuilder") + "ContentBuilder.dll", Path.Combine(dir, "assets.txt"), dir]);
        // A German locale uses the comma as its decimal separator, so the sizes parse as written
        // only if culture-independent parsing is used.
        builder.Environment["LC_ALL"] = "de_DE.UTF-8";
        System.Diagnostics.Process.Start(builder).WaitForExit();

        var model = host.Run(() => new Microsoft.Xna.Framework.Content.ContentManager(Game.Services, dir).Load<Model>("box"));
        // The radius is the length of half the size, (0.25, 0.75, 1), which is the square root of
        // 1.625 or about 1.2748, checked to 4 decimal places.
        Assert.Equal(new Vector3(0.25f, 0.75f, 1).Length(), model.Meshes[0].BoundingSphere.Radius, 4);
    }

    [Fact]
    public void Player_LandsOnPlatformsAndBouncyOnesThrowItUp()
    {
        host.Arena();
        host.Run(() =>
        {
            Factory.makeWorld_Grass_4x4(new Vector3(5000, 0, 0));
            Factory.makeWorld_Bouncy_3x1x3(new Vector3(6000, 0, 0));
        });
        host.Put(new Vector3(5000, 400, 0));
        host.Step();
        // One step first lets the fall begin, so the wait does not end on the zero velocity the
        // teleport set.
        host.StepUntil(() => Player.Velocity.Y == 0, 60);
        // The player comes to rest at Y 250 on the 4x4 grass block and stays there.
        Assert.Equal(250, Player.Position.Y, 0.5f);
        host.Step(5);
        Assert.Equal(250, Player.Position.Y, 0.5f);

        host.Put(new Vector3(6000, 150, 0));
        // The bouncy block throws the player up faster than 1000 units per second within 30
        // frames.
        host.StepUntil(() => Player.Velocity.Y > 1000, 30);
        host.Step(15);
        Assert.True(Player.Position.Y > 180);
        host.Put(Game.CurrentLevel.startPosition);
    }

    [Fact]
    public void Player_StopsQuicklyOnGroundButSlidesOnIce()
    {
        host.Arena();
        host.Run(() =>
        {
            Factory.makeWorld_Grass_4x8(new Vector3(5000, 0, 0));
            Factory.makeWorld_Ice_4x2x2(new Vector3(6000, 100, 0));
        });
        // Settles 5 frames, runs right for 40, then measures how far the player drifts in the 15
        // frames after the stick is released.
        float Slide(float x)
        {
            host.Put(new Vector3(x, 250, 0));
            host.Step(5);
            VirtualGamePad.LeftStick = (1, 0);
            host.Step(40);
            VirtualGamePad.LeftStick = (0, 0);
            float from = Player.Position.X;
            host.Step(15);
            return Player.Position.X - from;
        }
        // x 4820 is on the grass block at 5000 and x 5820 is on the ice block at 6000.
        float ground = Slide(4820), ice = Slide(5820);
        host.Put(Game.CurrentLevel.startPosition);
        Assert.True(ground < 40, $"ground {ground}");
        Assert.True(ice > 60 && ice > 2 * ground, $"ice {ice}");
    }

    [Fact]
    public void Player_ADeathPlatformHurtsItAndFadesToDefeat()
    {
        var start = host.Arena();
        host.Run(() => Factory.makeBombStatic_100(new Vector3(5000, 0, 0)));
        host.Put(new Vector3(5000, 60, 0));
        // A single frame is enough for the hurt animation, its cue and the push out.
        host.Step();
        Assert.Equal("Hurt", Anim);
        Assert.True(Player.Position.Y > 130, "pushed out twice as far as it went in");
        Assert.Equal("hurt", GameHost.Field<Microsoft.Xna.Framework.Audio.Cue>(Player, "otherCue").Name);
        int frames = host.StepUntil(() => Game.GameState == GameState.Defeat, 80);
        // 500 / 16 is 31, so Defeat must come between frame 29 and frame 51.
        Assert.InRange(frames, 500 / 16 - 2, 500 / 16 + 20);
        host.StepUntil(() => Game.GameState == GameState.Playing && !Game.Fading, 200);
        Assert.True(Vector3.Distance(start, Player.Position) < 5);
    }

    [Fact]
    public void Player_AConveyorCarriesIt()
    {
        host.Arena();
        host.Run(() => Factory.makeWorld_Conveyor_3x1x3_Right(new Vector3(5000, 0, 0)));
        host.Put(new Vector3(5000, 100, 0));
        host.Step(5);
        var from = Player.Position;
        host.Step(10);
        // Ten frames carry the player 35 units along X, 3.5 per frame, with no drift along Z.
        Assert.Equal(35, Player.Position.X - from.X, 1f);
        Assert.Equal(from.Z, Player.Position.Z, 0.1f);
        host.Put(Game.CurrentLevel.startPosition);
    }

    [Fact]
    public void Player_AWallBlocksItSlowsItsFallAndAWallJumpThrowsItOff()
    {
        host.Arena();
        host.Run(() => Factory.makeWorld_Grass_4x4(new Vector3(5000, 500, 0)));
        host.Put(new Vector3(4780, 650, 0));
        VirtualGamePad.LeftStick = (1, 0);
        host.Step(20);
        // The wall face is at x 4800, and the player's right side must not pass it.
        Assert.True(Player.MaxX <= 4800.01f);
        Assert.Equal("WallSlide", Anim);
        Assert.InRange(Player.Velocity.Y, -175, -100);

        VirtualGamePad.Held = VirtualButtons.A;
        host.Step();
        VirtualGamePad.Held = 0;
        VirtualGamePad.LeftStick = (0, 0);
        // A wall jump throws the player off the wall, away from it along negative X, and upward.
        Assert.True(Player.Velocity.X < -100 && Player.Velocity.Y > 300);
        host.Step();
        Assert.Equal("WallJump", Anim);
        host.Put(Game.CurrentLevel.startPosition);
    }

    [Fact]
    public void Player_JumpsHigherJustAfterLandingAndBackflipsAfterASkid()
    {
        host.Arena();
        VirtualGamePad.Held = VirtualButtons.A;
        host.Step();
        // A plain jump starts at 600 to 650 units per second.
        Assert.InRange(Player.Velocity.Y, 600, 650);
        host.StepUntil(() => Player.Velocity.Y == 0, 120);
        VirtualGamePad.Held = 0;
        // A is released for one frame, then pressed again right after landing, which gives the
        // higher 850 to 900 jump.
        host.Step();
        VirtualGamePad.Held = VirtualButtons.A;
        host.Step();
        Assert.InRange(Player.Velocity.Y, 850, 900);
        host.StepUntil(() => Player.Velocity.Y == 0, 150);
        VirtualGamePad.Held = 0;

        host.Step(15);
        VirtualGamePad.LeftStick = (0, 1);
        host.Step(15);
        // Reversing the stick at full run causes a skid; a jump during the skid becomes a backflip
        // at 1150 to 1200.
        VirtualGamePad.LeftStick = (0, -1);
        host.Step();
        Assert.Equal("Skid", Anim);
        VirtualGamePad.Held = VirtualButtons.A;
        host.Step();
        VirtualGamePad.Held = 0;
        VirtualGamePad.LeftStick = (0, 0);
        Assert.InRange(Player.Velocity.Y, 1150, 1200);
        host.Step();
        Assert.Equal("BFlip", Anim);
        host.StepUntil(() => Player.Velocity.Y == 0, 200);
    }

    [Fact]
    public void MovingPlatform_FollowsItsPathAndRestsAtEachPoint()
    {
        host.Arena();
        Vector3 a = new(5000, 0, 0), b = new(5000, 0, -100), c = new(5100, 0, -100);
        var platform = host.Run(() => Factory.makeWorld_Block_2x1x2_Moving(a, b, c, Vector3.Zero, false, 4, 100));
        var stops = new List<Vector3>();
        var last = platform.Position;
        int still = 0;
        host.StepUntil(() =>
        {
            // still counts how many frames in a row the position has not changed; at 5 frames that
            // position is recorded as a stop, once per rest.
            still = platform.Position == last ? still + 1 : 0;
            if (still == 5) stops.Add(platform.Position);
            last = platform.Position;
            return stops.Count == 4;
        }, 200);
        // The platform leaves a, rests at b and c, returns to a, and then starts the loop again at
        // b.
        Assert.Equal(new[] { b, c, a, b }, stops);
    }

    [Fact]
    public void MovingPlatform_WaitingForThePlayerStartsWhenItLandsAndCarriesIt()
    {
        host.Arena();
        Vector3 a = new(5000, 0, 0), b = new(5000, 200, 0);
        var platform = host.Run(() => Factory.makeWorld_Block_2x1x2_Moving(a, b, Vector3.Zero, Vector3.Zero, true, 4, 100));
        host.Step(20);
        // A platform that waits for the player stays at a until it is landed on.
        Assert.Equal(a, platform.Position);

        host.Put(new Vector3(5000, 110, 0));
        host.StepUntil(() => platform.Position == b, 100);
        // The player's feet ride on the platform's top, within 5 units.
        Assert.Equal(platform.MaxY, Player.MinY, 5f);
        host.Put(Game.CurrentLevel.startPosition);
        host.StepUntil(() => platform.Position == a, 100);
        host.Step(20);
        Assert.Equal(a, platform.Position);
    }

    [Fact]
    public void MovingPlatform_AnOffsetDelaysItsStartAndAOneShotJumpsBackToItsStart()
    {
        host.Arena();
        Vector3 a = new(5000, 0, 0), b = new(5000, 0, -100), c = new(5500, 0, 0), d = new(5500, 0, -100);
        var late = host.Run(() => Factory.makeWorld_Block_2x1x2_Moving_wOffset(a, b, Vector3.Zero, Vector3.Zero, 4, 100, 300, false));
        var once = host.Run(() => Factory.makeWorld_Block_2x1x2_Moving_wOffset(c, d, Vector3.Zero, Vector3.Zero, 4, 100, 0, true));
        int started = host.StepUntil(() => late.Position != a, 40);
        // 300 / 16 is 18, so the delayed platform must first move between frame 18 and frame 20.
        Assert.InRange(started, 300 / 16, 300 / 16 + 2);

        host.StepUntil(() => once.Position == d, 60);
        host.StepUntil(() => once.Position != d, 20);
        // The one-shot platform does not travel back; it reappears at its start c on the frame
        // after it leaves d.
        Assert.Equal(c, once.Position);
    }

    [Fact]
    public void PhasingPlatform_FadesOutIsGoneForAWhileAndComesBackAndOneWaitsForThePlayer()
    {
        host.Arena();
        var cycling = host.Run(() => Factory.makeWorld_Cloud_200x50x200_Phasing_wOffset(new Vector3(5000, 0, 0), 320, 320, 320, 320));
        var states = new List<(bool Active, float Opacity)>();
        // Records the active flag and opacity on each of 200 frames.
        host.StepUntil(() => { states.Add((cycling.Active, cycling.Opacity)); return states.Count == 200; }, 201);
        int gone = states.FindIndex(s => !s.Active), back = states.FindIndex(gone, s => s.Active);
        int goneAgain = states.FindIndex(back, s => !s.Active);
        // (320 + 1500 + 320) / 16 is 133, so the platform must vanish within 2 frames of frame
        // 133.
        Assert.InRange(gone, (320 + 1500 + 320) / 16 - 2, (320 + 1500 + 320) / 16 + 2);
        Assert.True(states.Take(gone).All(s => s.Active));
        var fading = states.Take(gone).Where(s => s.Opacity is > 0 and < 1).ToList();
        Assert.InRange(fading.Count, 320 / 16 - 2, 320 / 16 + 2);
        // OrderByDescending is stable, so this equality holds only if the opacity never rises
        // while fading.
        Assert.Equal(fading.OrderByDescending(s => s.Opacity), fading);
        Assert.InRange(back - gone, 320 / 16 - 1, 320 / 16 + 2);
        Assert.True(states.Skip(gone).Take(back - gone).All(s => s.Opacity == 0));
        // 640 / 16 is 40 frames from reappearing to vanishing again.
        Assert.InRange(goneAgain - back, 640 / 16 - 2, 640 / 16 + 2);

        var waiting = host.Run(() => Factory.makeWorld_Cloud_200x50x200_Phasing(new Vector3(6000, 0, 0), 320, 320, 320, true));
        host.Step(30);
        Assert.True(waiting.Active && waiting.Opacity == 1);
        host.Put(new Vector3(6000, 80, 0));
        host.StepUntil(() => !waiting.Active, 40);
        host.Step(30);
        // Once the waiting cloud has vanished, the player has fallen below it.
        Assert.True(Player.MaxY < waiting.MinY);
        host.Put(Game.CurrentLevel.startPosition);
        host.StepUntil(() => waiting.Active, 40);
        host.Step(30);
        Assert.True(waiting.Active && waiting.Opacity == 1);
    }

    [Fact]
    public void Launchers_FireBombsFromThePoolOnlyWhenOneIsFreeAndBombsDieAtTheirRange()
    {
        host.Arena();
        var (left, right) = host.Run(() =>
        {
            // Only one bomb of each size is queued, so each launcher has a single bomb to fire and
            // cannot fire again until it is free.
            Factory.queueBombs_100(1);
            Factory.queueBombs_200(1);
            return ((Platform)Factory.makeLauncher_Left_100(new Vector3(5000, 0, 0), 10, 240, 250),
                (Platform)Factory.makeLauncher_Right_200(new Vector3(6000, 0, 0), 10, 240, 250));
        });
        var bombs = new Platform[] { EntityFactory.Entities.OfType<Platform_Bomb_100>().Single(), EntityFactory.Entities.OfType<Platform_Bomb_200>().Single() };
        float[] Offsets() => new[] { bombs[0].Position.X - left.Position.X, bombs[1].Position.X - right.Position.X };
        Assert.All(bombs, b => Assert.False(b.Alive));

        host.Step();
        Assert.All(bombs, b => Assert.True(b.Alive));
        Assert.Equal(new[] { 0f, 0f }, Offsets());
        host.Step(20);
        // After 20 frames each bomb is 200 units from its launcher, 10 units per frame, leftward
        // for the left launcher and rightward for the right one.
        Assert.Equal(new[] { -200f, 200f }, Offsets());
        host.Step(6);
        // 6 frames later both bombs have died at their range, and 4 frames after that both are
        // fired again from their launchers.
        Assert.All(bombs, b => Assert.False(b.Alive));
        host.Step(4);
        Assert.All(bombs, b => Assert.True(b.Alive));
        Assert.Equal(new[] { 0f, 0f }, Offsets());
    }

    [Fact]
    public void RefreshLevelStatus_OpensEachLevelAfterTheOneBeforeAndGivesMedalsByTime()
    {
        var status = host.Run(() =>
        {
            Array.Clear(Game.bestTimes);
            // Under the gold time gives 4, equal to the gold time gives 3 and equal to the silver
            // time gives 2, so each medal requires a strictly lower time.
            Game.bestTimes[0, 0] = Game.goldTimes[0, 0] - 1;
            Game.bestTimes[0, 1] = Game.goldTimes[0, 1];
            Game.bestTimes[0, 2] = Game.silverTimes[0, 2];
            Game.bestTimes[0, 4] = 1;
            Game.refreshLevelStatus();
            // The result is copied before the second refresh, which rewrites levelStatus from the
            // cleared times back to the defaults.
            var result = (int[,])Game.levelStatus.Clone();
            Array.Clear(Game.bestTimes);
            Game.refreshLevelStatus();
            return result;
        });
        // Level 4 has no time yet, so it shows as open (1), and level 5 stays locked even though
        // it has a time.
        Assert.Equal(new[] { 4, 3, 2, 1, 0 }, Enumerable.Range(0, 5).Select(j => status[0, j]));
        Assert.Equal(new[] { 1, 0, 0, 0, 0 }, Enumerable.Range(0, 5).Select(j => status[1, j]));
        Assert.Equal(0, status[2, 0]);
        Assert.Equal(0, Game.levelStatus[1, 0]);
    }

    [Fact]
    public void Victory_GetNewBGPicksTheBackgroundAndApplauseByResult()
    {
        string Pick(float best, float time) => host.Run(() =>
        {
            Game.LSelectScreen.column = Game.LSelectScreen.row = 0;
            Game.bestTimes[0, 0] = best;
            Game.levelTimer = time;
            Game.VictoryScreen.getNewBG();
            string name = GameHost.Field<Texture2D>(Game.VictoryScreen, "currentBG").Name;
            // Keeps only the background's file name, then adds +applause when sfxPlayed is false
            // after the call.
            return name[(name.LastIndexOf('/') + 1)..] + (GameHost.Field<bool>(Game.VictoryScreen, "sfxPlayed") ? "" : "+applause");
        });
        Assert.Equal("victory_gold+applause", Pick(0, 30000));
        Assert.Equal("victory_silver+applause", Pick(0, 40000));
        Assert.Equal("victory_newRec+applause", Pick(0, 60000));
        Assert.Equal("victory_gold+applause", Pick(40000, 30000));
        Assert.Equal("victory_silver+applause", Pick(60000, 45000));
        Assert.Equal("victory_newRec+applause", Pick(45000, 40000));
        // A time worse than the best gives the plain background with no applause.
        Assert.Equal("victory", Pick(30000, 40000));
        host.Run(() => Game.bestTimes[0, 0] = 0);
    }

    [Fact]
    public void Victory_StartKeepsTheTimeOnlyWhenThereIsNoneOrItIsBetter()
    {
        float Keep(float best, float time)
        {
            host.StepUntil(() => !Game.Fading);
            host.Run(() =>
            {
                Game.LSelectScreen.column = 2;
                Game.LSelectScreen.row = 3;
                Game.bestTimes[2, 3] = best;
                Game.levelTimer = time;
                // Forces the Victory state for world 3, level 4 without playing it.
                Game.GameState = GameState.Victory;
            });
            host.Step(40);
            VirtualGamePad.Held = VirtualButtons.Start;
            host.StepUntil(() => Game.GameState == GameState.LevelSelect, 200);
            VirtualGamePad.Held = 0;
            host.Step();
            return Game.bestTimes[2, 3];
        }
        host.Arena();
        Assert.Equal(40000, Keep(0, 40000));
        Assert.Equal(40000, Keep(50000, 40000));
        // A worse time leaves the stored best untouched.
        Assert.Equal(30000, Keep(30000, 40000));
        host.Run(() => Game.bestTimes[2, 3] = 0);
    }

    [Fact]
    public void SaveGame_LoadGivesDefaultsWithNoSaveAndWithABrokenOne()
    {
        // null means that no save file exists; the other entry is truncated XML.
        foreach (string contents in new[] { null, "<?xml version=\"1.0\"?><GameData><bestTimes>" })
        {
            File.Delete(host.SavePath);
            if (contents != null)
                File.WriteAllText(host.SavePath, contents);
            host.Run(() =>
            {
                Game.bestTimes[1, 1] = 5;
                Game.ShowHUD = Game.InvertedCamera = false;
                Game.TitleScreen.allDone = false;
                new SaveGame(Game).Load();
            });
            Assert.Equal(0, Game.bestTimes[1, 1]);
            // Both a missing and a broken save give the defaults and mark the title screen done.
            Assert.True(Game.ShowHUD && Game.InvertedCamera && Game.TitleScreen.allDone);
            if (contents != null)
                File.Open(host.SavePath, FileMode.Open).Dispose(); // the failed load let go of the file
        }
        // The file is deleted so later saves start from none.
        File.Delete(host.SavePath);
    }

    [Fact]
    public void ConvertMillisecondsToTime_ShowsMinutesSecondsAndHundredths()
    {
        Assert.Equal("0:00.00", Game.convertMillisecondsToTime(0));
        // 59999.9 ms is 59.9999 seconds; rounding would show 1:00.00, so the hundredths are cut
        // off.
        Assert.Equal("0:59.99", Game.convertMillisecondsToTime(59999.9f));
        Assert.Equal("1:01.23", Game.convertMillisecondsToTime(61234));
        // Minutes are not capped at 59 or wrapped into hours: 720050 ms shows as 12 minutes and 5
        // hundredths.
        Assert.Equal("12:00.05", Game.convertMillisecondsToTime(720050));
    }

    [Fact]
    public void MyCamera_RefusesAnEmptyScreenAndANearPlaneUnderZoomMin()
    {
        Assert.Equal("screenHeight cannot be zero or a negative value", Assert.Throws<Exception>(() => new MyCamera(45, 1280, 0, 1, 100, Game)).Message);
        Assert.Equal("screenWidth cannot be zero or a negative value", Assert.Throws<Exception>(() => new MyCamera(45, -1, 720, 1, 100, Game)).Message);
        Assert.Equal("nearPlane must be greater than 0.1", Assert.Throws<Exception>(() => new MyCamera(45, 1280, 720, 0.09f, 100, Game)).Message);
        // A near plane of exactly 0.1 is accepted without an exception.
        new MyCamera(45, 1280, 720, 0.1f, 100, Game);
    }
}

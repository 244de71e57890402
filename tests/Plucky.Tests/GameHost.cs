using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using _3D_Platformer;
using Microsoft.Xna.Framework;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestCaseOrderer("Plucky.Tests.DeclarationOrder", "Plucky.Tests")]

namespace Plucky.Tests;

/// <summary>Runs the tests in the order they are written: the first ones see the game's start.</summary>
public class DeclarationOrder : ITestCaseOrderer
{
    /// <summary>
    /// MetadataToken order follows declaration order, so classes and then their methods run as
    /// written.
    /// </summary>
    public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase =>
        testCases.OrderBy(c => ((IReflectionTypeInfo)c.TestMethod.TestClass.Class).Type.MetadataToken)
            .ThenBy(c => ((IReflectionMethodInfo)c.TestMethod.Method).MethodInfo.MetadataToken);
}

[CollectionDefinition("Game")]
public class GameCollection : ICollectionFixture<GameHost> { }

/// <summary>
/// The one Game1 of the run, created and stepped on its own thread, since OpenGL and SDL
/// must be called from the thread that created them. Saves go under a fresh temporary HOME.
/// </summary>
public sealed class GameHost : IDisposable
{
    public Game1 Game;
    public readonly string Home = Directory.CreateTempSubdirectory("plucky-home").FullName;
    readonly BlockingCollection<Action> work = new();
    FieldInfo accumulated, previousTicks, timer;

    public GameHost()
    {
        // Set before Game1 exists, so every later documents-folder lookup, SavePath included,
        // resolves under Home.
        Environment.SetEnvironmentVariable("HOME", Home);
        // One consumer thread: all game calls run on it, one at a time, in the order queued.
        new Thread(() => { foreach (var action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true }.Start();
        Run(() =>
        {
            Game = new Game1();
            VirtualGamePad.Attach();
            // Otherwise MonoGame sleeps in Tick while the window is inactive, which a test window
            // often is.
            Game.InactiveSleepTime = TimeSpan.Zero;
            Game.RunOneFrame();
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // Private MonoGame fields. GetField gives null if they are renamed, and Frame then
            // throws.
            accumulated = typeof(Game).GetField("_accumulatedElapsedTime", flags);
            previousTicks = typeof(Game).GetField("_previousTicks", flags);
            timer = typeof(Game).GetField("_gameTimer", flags);
        });
    }

    public string SavePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments,
        Environment.SpecialFolderOption.DoNotVerify), "SavedGames", "Plucky", "savegame.sav");

    public T Run<T>(Func<T> func)
    {
        T result = default;
        ExceptionDispatchInfo error = null;
        using var done = new ManualResetEventSlim();
        work.Add(() =>
        {
            try { result = func(); }
            catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            done.Set();
        });
        done.Wait();
        // Rethrows on the test's thread with the original stack trace.
        error?.Throw();
        return result;
    }

    public void Run(Action action) => Run(() => { action(); return 0; });

    int frames;

    /// <summary>
    /// One Update (16.67 ms of game time) without waiting for real time to pass; every fourth
    /// frame is drawn, which keeps each screen and level drawn while the run stays fast.
    /// </summary>
    void Frame()
    {
        // The virtual pad is read here, so buttons and sticks set before Step apply to this frame.
        VirtualGamePad.Pump();
        if (++frames % 4 != 0)
            Game.SuppressDraw();
        // Setting previousTicks to now makes the real elapsed time about zero. Setting accumulated
        // to TargetElapsedTime (16.67 ms) makes Tick run one Update without sleeping.
        previousTicks.SetValue(Game, ((System.Diagnostics.Stopwatch)timer.GetValue(Game)).Elapsed.Ticks);
        accumulated.SetValue(Game, Game.TargetElapsedTime);
        Game.Tick();
    }

    public void Step(int frames = 1) => Run(() => { for (int i = 0; i < frames; i++) Frame(); });

    /// <summary>Steps until the condition holds; fails after the given number of frames.</summary>
    public int StepUntil(Func<bool> condition, int maxFrames = 600)
    {
        return Run(() =>
        {
            for (int i = 0; i < maxFrames; i++)
            {
                // Returns the number of frames stepped. The check after the loop lets a condition
                // met on the last frame still pass.
                if (condition()) return i;
                Frame();
            }
            if (condition()) return maxFrames;
            throw new TimeoutException($"condition not met within {maxFrames} frames");
        });
    }

    /// <summary>Pushes the left stick for one frame, then lets it go for one.</summary>
    public void Flick(float x, float y)
    {
        VirtualGamePad.LeftStick = (x, y);
        Step();
        VirtualGamePad.LeftStick = (0, 0);
        Step();
    }

    /// <summary>Starts a level the way level select does and steps until it is being played.</summary>
    public void Play(int world, int level)
    {
        // The pad's inputs are static and outlive each test, so they are cleared first.
        VirtualGamePad.Held = 0;
        VirtualGamePad.LeftStick = VirtualGamePad.RightStick = (0, 0);
        StepUntil(() => !Game.Fading);
        Run(() =>
        {
            Game.LSelectScreen.column = world;
            Game.LSelectScreen.row = level;
            Game.playLevel(world, level);
        });
        StepUntil(() => Game.GameState == GameState.Playing && !Game.Fading, 400);
    }

    /// <summary>
    /// The current level emptied down to a ground under its start, with the player reset onto it;
    /// tests build what they need elsewhere (x beyond 3000).
    /// </summary>
    public Vector3 Arena()
    {
        if (Game.GameState != GameState.Playing || Game.CurrentLevel == null)
            Play(0, 0);
        VirtualGamePad.Held = 0;
        VirtualGamePad.LeftStick = VirtualGamePad.RightStick = (0, 0);
        var start = Run(() =>
        {
            // Clearing first leaves only the new ground, 250 below the start.
            EntityFactory.clearEntities();
            var start = Game.CurrentLevel.startPosition;
            Game.factory.makeWorld_Grass_6x10(start - new Vector3(0, 250, 0));
            Game.resetLevel();
            return start;
        });
        Step(10);
        return start;
    }

    public void Put(Vector3 position) => Run(() =>
    {
        Game1.Player.Teleport(position);
        Game1.Player.Velocity = Vector3.Zero;
    });

    /// <summary>Holds the buttons for one frame, then releases them for one.</summary>
    public void Press(VirtualButtons buttons)
    {
        VirtualGamePad.Held = buttons;
        Step();
        VirtualGamePad.Held = 0;
        Step();
    }

    /// <summary>A private field of the game's own code, for rules no public member shows.</summary>
    public static T Field<T>(object target, string name)
    {
        // GetField with NonPublic skips private fields of base types, so each type is searched
        // itself with DeclaredOnly.
        for (var type = target.GetType(); type != null; type = type.BaseType)
            if (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) is { } field)
                return (T)field.GetValue(target);
        throw new MissingFieldException(target.GetType().Name, name);
    }

    public void Dispose()
    {
        VirtualGamePad.Held = 0;
        work.CompleteAdding();
        // A directory still in use is left behind rather than failing the run.
        try { Directory.Delete(Home, true); } catch (IOException) { }
    }
}

// Loaded through DOTNET_STARTUP_HOOKS: attaches the virtual gamepad once the game has initialised SDL.
using System.Runtime.InteropServices;
using System.Threading;

public static class StartupHook
{
    public static void Initialize()
    {
        new Thread(() =>
        {
            // Wait for the game to load SDL (never load it first) and initialise its joystick subsystems.
            while (dlopen("libSDL2-2.0.so.0", 5) == 0 || VirtualGamePad.SDL_WasInit(0x2200) != 0x2200)
                Thread.Sleep(10);
            VirtualGamePad.Attach();
        }) { IsBackground = true }.Start();
    }

    // RTLD_LAZY | RTLD_NOLOAD: returns the library only if it is already loaded.
    [DllImport("libc.so.6")] static extern nint dlopen(string file, int mode);
}

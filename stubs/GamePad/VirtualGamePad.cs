// Stands in for a physical gamepad: attaches a virtual SDL game controller that the game's
// GamePad.GetState reads, driven by the keyboard and by the static fields below.
using System;
using System.Runtime.InteropServices;
using System.Threading;

// Values are 1 << SDL_GameControllerButton.
[Flags]
public enum VirtualButtons
{
    A = 1 << 0,
    B = 1 << 1,
    X = 1 << 2,
    Y = 1 << 3,
    Back = 1 << 4,
    Start = 1 << 6,
}

public static unsafe class VirtualGamePad
{
    // Merged with the keyboard on every SDL joystick update. Sticks are -1..1, Y up positive.
    public static VirtualButtons Held;
    public static (float X, float Y) LeftStick, RightStick;

    const string Lib = "libSDL2-2.0.so.0";
    static int attached, instance;

    // Call once SDL is initialised (after the Game is constructed); later calls do nothing.
    public static void Attach()
    {
        if (Interlocked.Exchange(ref attached, 1) == 1)
            return;
        SDL_SetHint("SDL_JOYSTICK_ALLOW_BACKGROUND_EVENTS", "1");
        fixed (byte* name = "Virtual Gamepad\0"u8)
        {
            var desc = new Desc
            {
                version = 1, type = 1, naxes = 6, nbuttons = 15,
                button_mask = 0x7fff, axis_mask = 0x3f,
                name = name, update = &OnUpdate,
            };
            int index = SDL_JoystickAttachVirtualEx(&desc);
            if (index < 0)
                throw new InvalidOperationException("SDL_JoystickAttachVirtualEx: " + Marshal.PtrToStringUTF8(SDL_GetError()));
            instance = SDL_JoystickGetDeviceInstanceID(index);
        }
    }

    // Game.Run pumps SDL every frame; a test stepping the game with RunOneFrame calls this before each frame.
    public static void Pump() => SDL_JoystickUpdate();

    [UnmanagedCallersOnly]
    static void OnUpdate(IntPtr userdata)
    {
        IntPtr joystick = SDL_JoystickFromInstanceID(instance);
        byte* key = SDL_GetKeyboardState(null);
        var held = Held;
        if (key[40] != 0) held |= VirtualButtons.Start;  // Enter
        if (key[44] != 0) held |= VirtualButtons.A;      // Space
        if (key[27] != 0) held |= VirtualButtons.X;
        if (key[28] != 0) held |= VirtualButtons.Y;
        if (key[42] != 0) held |= VirtualButtons.Back;   // Backspace
        for (int i = 0; i < 15; i++)
            SDL_JoystickSetVirtualButton(joystick, i, (byte)(((int)held >> i) & 1));
        // Arrows: right 79, left 80, down 81, up 82; I J K L: 12 13 14 15. SDL's Y axis points down.
        SDL_JoystickSetVirtualAxis(joystick, 0, Axis(LeftStick.X + key[79] - key[80]));
        SDL_JoystickSetVirtualAxis(joystick, 1, Axis(-LeftStick.Y + key[81] - key[82]));
        SDL_JoystickSetVirtualAxis(joystick, 2, Axis(RightStick.X + key[15] - key[13]));
        SDL_JoystickSetVirtualAxis(joystick, 3, Axis(-RightStick.Y + key[14] - key[12]));
    }

    static short Axis(float v)
    {
        v = Math.Clamp(v, -1f, 1f);
        return (short)(v < 0 ? v * 32768 : v * 32767);
    }

    struct Desc
    {
        public ushort version, type, naxes, nbuttons, nhats, vendor, product, padding;
        public uint button_mask, axis_mask;
        public byte* name;
        public IntPtr userdata;
        public delegate* unmanaged<IntPtr, void> update;
        public IntPtr setPlayerIndex, rumble, rumbleTriggers, setLed, sendEffect;
    }

    [DllImport(Lib)] static extern int SDL_JoystickAttachVirtualEx(Desc* desc);
    [DllImport(Lib)] static extern int SDL_JoystickGetDeviceInstanceID(int index);
    [DllImport(Lib)] static extern IntPtr SDL_JoystickFromInstanceID(int instance);
    [DllImport(Lib)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
    [DllImport(Lib)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
    [DllImport(Lib)] static extern void SDL_JoystickUpdate();
    [DllImport(Lib)] static extern byte* SDL_GetKeyboardState(int* numkeys);
    [DllImport(Lib)] static extern int SDL_SetHint(string name, string value);
    [DllImport(Lib)] static extern IntPtr SDL_GetError();
    [DllImport(Lib)] internal static extern uint SDL_WasInit(uint flags);
}

// A stand-in for the Xbox 360 gamepad: a virtual game controller made inside the game's own
// process through SDL2's virtual joystick, which MonoGame then reports as PlayerIndex.One.
using System;
using System.Runtime.InteropServices;
using System.Threading;

public static class VirtualPad {
    const string SDL = "libSDL2-2.0.so.0";
    [DllImport(SDL)] static extern uint SDL_WasInit(uint flags);
    [DllImport(SDL)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
    [DllImport(SDL)] static extern IntPtr SDL_JoystickOpen(int device_index);
    [DllImport(SDL)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
    [DllImport(SDL)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);

    const uint SDL_INIT_GAMECONTROLLER = 0x2000;
    // SDL's game controller buttons, in SDL's order; the D-pad is Up, Down, Left and Right.
    static readonly string[] Buttons = { "A", "B", "X", "Y", "Back", "Guide", "Start", "LeftStick", "RightStick",
        "LeftShoulder", "RightShoulder", "Up", "Down", "Left", "Right" };
    static IntPtr pad;

    // Waits until the game has started SDL, then attaches a game controller with 6 axes and 15 buttons.
    public static void Attach() {
        while (SDL_WasInit(SDL_INIT_GAMECONTROLLER) == 0) Thread.Sleep(50);
        pad = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, 6, 15, 0));
    }

    public static void Press(string button) => Set(button, 1);

    public static void Release(string button) => Set(button, 0);

    // The left stick at (x, y), each from -1 to 1, y up positive as XNA reports it.
    public static void Stick(float x, float y) {
        if (!Open()) return;
        SDL_JoystickSetVirtualAxis(pad, 0, (short)(x * 32767));
        SDL_JoystickSetVirtualAxis(pad, 1, (short)(-y * 32767));
    }

    static void Set(string name, byte value) {
        int index = Array.IndexOf(Buttons, name);
        if (index < 0) throw new ArgumentException("unknown button " + name);
        if (Open()) SDL_JoystickSetVirtualButton(pad, index, value);
    }

    // A game that has ended has shut SDL down and closed the pad with it: a press on the button
    // that ended it may still be releasing.
    static bool Open() => SDL_WasInit(SDL_INIT_GAMECONTROLLER) != 0;
}

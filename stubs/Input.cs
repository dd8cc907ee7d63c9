// Stand-in for XNA Game Studio 3.1's Microsoft.Xna.Framework.Input: the Xbox 360 gamepad and the keyboard.
// Pad one is the only pad connected. Each line of standard input holds, for its frames, the inputs spelled as
// the code spells them (Buttons.Start, Buttons.A, Keys.Space); the left thumbstick's directions also move
// ThumbSticks.Left to the stick's edge.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Input
{
    static class InputDevice
    {
        /// <summary>
        /// Holds the named buttons and keys; an unknown name fails as Enum.Parse fails.
        /// </summary>
        internal static void Hold(IEnumerable<string> names)
        {
            Buttons buttons = 0;
            List<Keys> keys = new List<Keys>();
            foreach (string name in names)
            {
                if (name.StartsWith("Keys."))
                    keys.Add(Enum.Parse<Keys>(name.Substring("Keys.".Length)));
                else
                    buttons |= Enum.Parse<Buttons>(name.StartsWith("Buttons.") ? name.Substring("Buttons.".Length) : name);
            }
            Vector2 stick = new Vector2(
                (buttons & Buttons.LeftThumbstickRight) != 0 ? 1 : (buttons & Buttons.LeftThumbstickLeft) != 0 ? -1 : 0,
                (buttons & Buttons.LeftThumbstickUp) != 0 ? 1 : (buttons & Buttons.LeftThumbstickDown) != 0 ? -1 : 0);
            GamePad.state = new GamePadState(buttons, stick);
            Keyboard.state = new KeyboardState(keys.ToArray());
        }
    }

    public static class GamePad
    {
        internal static GamePadState state;
        internal static float leftMotor;
        internal static float rightMotor;

        public static GamePadState GetState(PlayerIndex playerIndex) =>
            playerIndex == PlayerIndex.One ? state : new GamePadState();

        /// <summary>
        /// Keeps the motor speeds of pad one; returns whether the pad is connected.
        /// </summary>
        public static bool SetVibration(PlayerIndex playerIndex, float leftMotor, float rightMotor)
        {
            if (playerIndex != PlayerIndex.One)
                return false;
            GamePad.leftMotor = leftMotor;
            GamePad.rightMotor = rightMotor;
            return true;
        }
    }

    public struct GamePadState
    {
        readonly Buttons held;

        internal GamePadState(Buttons held, Vector2 leftStick)
        {
            this.held = held;
            ThumbSticks = new GamePadThumbSticks(leftStick);
        }

        public GamePadButtons Buttons => new GamePadButtons((held & Input.Buttons.Start) != 0);
        public GamePadThumbSticks ThumbSticks { get; }

        public bool IsButtonDown(Buttons button) => (held & button) != 0;

        public bool IsButtonUp(Buttons button) => (held & button) == 0;
    }

    public struct GamePadButtons
    {
        internal GamePadButtons(bool start)
        {
            Start = start ? ButtonState.Pressed : ButtonState.Released;
        }

        public ButtonState Start { get; }
    }

    public struct GamePadThumbSticks
    {
        internal GamePadThumbSticks(Vector2 left)
        {
            Left = left;
        }

        public Vector2 Left { get; }
    }

    public static class Keyboard
    {
        internal static KeyboardState state;

        public static KeyboardState GetState() => state;
    }

    public struct KeyboardState
    {
        readonly Keys[] pressed;

        internal KeyboardState(Keys[] pressed)
        {
            this.pressed = pressed;
        }

        public bool IsKeyDown(Keys key) => pressed != null && Array.IndexOf(pressed, key) >= 0;

        public bool IsKeyUp(Keys key) => !IsKeyDown(key);
    }

    [Flags]
    public enum Buttons
    {
        A = 1,
        B = 2,
        X = 4,
        Y = 8,
        Back = 16,
        Start = 32,
        DPadUp = 64,
        DPadDown = 128,
        LeftThumbstickUp = 256,
        LeftThumbstickDown = 512,
        LeftThumbstickLeft = 1024,
        LeftThumbstickRight = 2048
    }

    public enum ButtonState
    {
        Released,
        Pressed
    }

    public enum Keys
    {
        Enter,
        Escape,
        Space,
        Up,
        Down
    }
}

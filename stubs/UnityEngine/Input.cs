// Stand-in for Unity's UnityEngine.Input: keys, axes and the mouse fed by the stand-in-only
// PressKey/SetAxis (and by EventSystem's pointer feeders); no touch screen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static HashSet<KeyCode> queued = new HashSet<KeyCode>();
        static HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly bool[] mouseHeld = new bool[3];
        static readonly bool[] mouseDown = new bool[3];
        static readonly bool[] mouseUp = new bool[3];
        static Vector3 s_MousePosition;

        /// <summary>Stand-in only: the key is down during the next frame and up the frame after.</summary>
        public static void PressKey(KeyCode key)
        {
            queued.Add(key);
        }

        /// <summary>Stand-in only: GetAxis returns this value until it is set again.</summary>
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        internal static void BeginFrame()
        {
            down = queued;
            queued = new HashSet<KeyCode>();
        }

        internal static void EndFrame()
        {
            Array.Clear(mouseDown, 0, 3);
            Array.Clear(mouseUp, 0, 3);
        }

        internal static void Reset()
        {
            queued.Clear();
            down.Clear();
            axes.Clear();
            Array.Clear(mouseHeld, 0, 3);
            EndFrame();
            s_MousePosition = Vector3.zero;
        }

        internal static void SetMouse(Vector2 position, int button, bool? pressed)
        {
            s_MousePosition = position;
            if (pressed == true)
            {
                mouseHeld[button] = mouseDown[button] = true;
            }
            else if (pressed == false)
            {
                mouseHeld[button] = false;
                mouseUp[button] = true;
            }
        }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

        // An axis not set by SetAxis follows Unity's default input axes: arrows and WASD.
        public static float GetAxis(string axisName)
        {
            float v;
            if (axes.TryGetValue(axisName, out v))
            {
                return v;
            }
            // Key-driven axes jump straight to -1, 0 or 1 here and follow only the one-frame down
            // set. Unity's default axes ramp by sensitivity and gravity. An axis name that is
            // neither set nor Horizontal or Vertical gives 0 here, where Unity throws
            // ArgumentException.
            if (axisName == "Horizontal")
            {
                return Held(KeyCode.RightArrow, KeyCode.D) - Held(KeyCode.LeftArrow, KeyCode.A);
            }
            return axisName == "Vertical" ? Held(KeyCode.UpArrow, KeyCode.W) - Held(KeyCode.DownArrow, KeyCode.S) : 0f;
        }

        static float Held(KeyCode a, KeyCode b)
        {
            return down.Contains(a) || down.Contains(b) ? 1f : 0f;
        }

        public static Vector3 mousePosition
        {
            get { return s_MousePosition; }
        }

        // Also held while the key Mouse0 + button is, as Unity's KeyCode.Mouse0..Mouse6 are.
        public static bool GetMouseButton(int button) { return mouseHeld[button] || down.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return mouseDown[button]; }
        public static bool GetMouseButtonUp(int button) { return mouseUp[button]; }

        public static bool touchSupported
        {
            // The value is fixed at false here, and touchCount at 0, whatever the device. Unity
            // reports the device's real touch support and touches.
            get { return false; }
        }

        public static int touchCount
        {
            get { return 0; }
        }

        public static Touch GetTouch(int index)
        {
            throw new ArgumentException("Index out of bounds.");
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Ampersand = 38, Quote = 39,
        LeftParen = 40, RightParen = 41, Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
        LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        Delete = 127,
        Keypad0 = 256, Keypad1 = 257, Keypad2 = 258, Keypad3 = 259, Keypad4 = 260, Keypad5 = 261, Keypad6 = 262, Keypad7 = 263, Keypad8 = 264, Keypad9 = 265,
        KeypadPeriod = 266, KeypadDivide = 267, KeypadMultiply = 268, KeypadMinus = 269, KeypadPlus = 270, KeypadEnter = 271, KeypadEquals = 272,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
        F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291, F11 = 292, F12 = 293,
        Numlock = 300, CapsLock = 301, ScrollLock = 302, RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306,
        RightAlt = 307, LeftAlt = 308,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325, Mouse3 = 326, Mouse4 = 327, Mouse5 = 328, Mouse6 = 329
    }
}

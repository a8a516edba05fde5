// Stand-in for Unity's Input, KeyCode and Touch. Nothing reads a device: the player or a test sets the state
// with Input.SetKey / SetMouseButton / mousePosition; Down/Up are the changes since the last frame.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only part of Unity's key codes exist here. Input reads no device: state comes from SetKey,
    /// SetMouseButton and the settable mousePosition. GetKeyDown and GetKeyUp compare against the
    /// snapshot EndFrame takes, so they stay true until EndFrame runs.
    /// </summary>
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        KeypadEnter = 271,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
        Menu = 319,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325,
    }

    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public float deltaTime { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_LastKeys = new HashSet<KeyCode>();
        static Touch[] s_Touches = new Touch[0];

        /// <summary>Settable by the player or a test.</summary>
        public static Vector3 mousePosition { get; set; }

        /// <summary>Presses (true) or releases (false) a key; mouse buttons are KeyCode.Mouse0..2.</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (down) s_Keys.Add(key); else s_Keys.Remove(key);
        }
        public static void SetMouseButton(int button, bool down) { SetKey(KeyCode.Mouse0 + button, down); }
        /// <summary>The touches of this frame (kept until changed).</summary>

        public static bool GetKey(KeyCode key) { return s_Keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_Keys.Contains(key) && !s_LastKeys.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return !s_Keys.Contains(key) && s_LastKeys.Contains(key); }
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

        /// <summary>
        /// The touch array is only ever empty here, so touchCount is 0 and GetTouch throws for any
        /// index, unlike Unity, which reports device touches.
        /// </summary>
        public static int touchCount { get { return s_Touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
        public static Touch GetTouch(int index) { return s_Touches[index]; }

        internal static void EndFrame()
        {
            s_LastKeys.Clear();
            s_LastKeys.UnionWith(s_Keys);
        }

        internal static void Reset()
        {
            s_Keys.Clear();
            s_LastKeys.Clear();
            s_Touches = new Touch[0];
            mousePosition = Vector3.zero;
        }
    }
}

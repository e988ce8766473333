// Stand-in for the Unity engine: mouse, touches, immediate-mode GUI and the on-screen keyboard, all fed by Host.
namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    // Set by Host at the start of each frame.
    public static class Input
    {
        internal static Vector3 mouse;
        internal static bool held;
        internal static bool pressedThisFrame;
        internal static bool releasedThisFrame;
        internal static Touch[] current = new Touch[0];

        public static bool multiTouchEnabled { get; set; } = true;

        public static Vector3 mousePosition { get { return mouse; } }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && held;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && pressedThisFrame;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && releasedThisFrame;
        }

        public static Touch[] touches { get { return (Touch[])current.Clone(); } }
    }

    // GUI rectangles are in pixels from the top left (mouse positions run from the bottom left).
    public static class GUI
    {
        public static void Box(Rect position, string text)
        {
        }

        // True for the first button, in this frame's OnGUI calls, whose rectangle holds Host.Click's point.
        public static bool Button(Rect position, string text)
        {
            return Host.TakeClick(position);
        }
    }

    public sealed class TouchScreenKeyboard
    {
        public string text { get; set; }
        public bool active { get; set; }
        public bool done { get; internal set; }

        // The host types into the keyboard opened last (Host.Type) and closes it (Host.CloseKeyboard).
        public static TouchScreenKeyboard Open(string text)
        {
            TouchScreenKeyboard keyboard = new TouchScreenKeyboard();
            keyboard.text = text ?? "";
            keyboard.active = true;
            Host.Keyboard = keyboard;
            return keyboard;
        }
    }
}

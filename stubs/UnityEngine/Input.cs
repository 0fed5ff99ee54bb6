// Stand-in for the device: Input (touches, keys, mouse) and Time, fed each frame by the host
// (UnityEngine.Host), plus TouchScreenKeyboard, Compass and Microphone of a phone without them.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended }
    public enum KeyCode { Escape = 27, A = 97, D = 100, F = 102, G = 103, RightArrow = 275, LeftArrow = 276 }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
        public Touch(int fingerId, Vector2 position, TouchPhase phase) { this.fingerId = fingerId; this.position = position; this.phase = phase; }
    }

    public static class Input
    {
        internal static List<Touch> touches = new List<Touch>();
        internal static HashSet<KeyCode> keys_Down = new HashSet<KeyCode>(), keys_Up = new HashSet<KeyCode>();
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKeyDown(KeyCode key) { return keys_Down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return keys_Up.Contains(key); }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; } = 1f / 60f;
    }

    public enum TouchScreenKeyboardType { Default = 0, ASCIICapable = 1, NumberPad = 4 }

    // The on-screen keyboard: the host types into the open one (Host.Keyboard_Type) and closes it.
    public class TouchScreenKeyboard
    {
        public string text { get; set; }
        public bool done { get; set; }
        internal static TouchScreenKeyboard open;

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert)
        {
            open = new TouchScreenKeyboard { text = text ?? "" };
            return open;
        }
    }

    // This machine has no compass: the heading stays at 0.
    public class Compass
    {
        public bool enabled { get; set; }
        public float magneticHeading { get; internal set; }
    }

    public static class Microphone
    {
        public static string[] devices { get { return new string[0]; } }
        // With no device there is nothing to record: no clip, no samples.
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency) { return null; }
        public static int GetPosition(string deviceName) { return 0; }
        public static void End(string deviceName) { }
    }
}

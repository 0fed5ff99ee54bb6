// Not Unity API: the hooks through which the host program (host/) plays the engine's part. It
// feeds the device's input for a frame, runs the frame's end (destroys, time), advances the
// coroutines, lists the scene, loads levels, and lets a test make an ad ready or type into the
// on-screen keyboard. Nothing in the game's own code calls these, except Load_Level.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Host
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> pending_Destroy = new List<Object>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        static List<Action> next_Frame = new List<Action>();

        public static int screen_Width = 1280, screen_Height = 720;
        /// <summary>Where Debug.Log and the device's notes go (standard output).</summary>
        public static System.IO.TextWriter log = Console.Out;
        /// <summary>Game time in seconds: the sum of the frames' deltaTime.</summary>
        public static float time { get; private set; }
        /// <summary>The level asked for by Load_Level, not yet loaded (null if none).</summary>
        public static string level_Requested;

        // ---- the scene ----
        /// <summary>Asks for another scene; the host loads it at the end of the frame, as Unity does.</summary>
        public static void Load_Level(string name) { level_Requested = name; }
        /// <summary>The live GameObjects without a parent, in creation order.</summary>
        public static GameObject[] Roots()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (GameObject o in objects) if (!o.destroyed && !o.asset && o.transform.parent == null) roots.Add(o);
            return roots.ToArray();
        }
        /// <summary>Makes an object a prefab: taken out of the scene, it is only copied by Instantiate.</summary>
        public static void Make_Asset(GameObject o)
        {
            o.transform.Set_Parent(null, false);
            o.asset = true;
        }
        /// <summary>Destroys every object now, prefabs included (before another scene is built).</summary>
        public static void Clear_Scene()
        {
            foreach (GameObject o in objects.ToArray()) if (o.transform.parent == null && !o.kept) o.Destroy_Now();
            coroutines.Clear();
            pending_Destroy.Clear();
        }

        // ---- input for this frame (cleared by End_Frame) ----
        public static void Set_Touches(params Touch[] touches) { Input.touches = new List<Touch>(touches); }
        public static void Key_Down(KeyCode key) { Input.keys_Down.Add(key); }
        public static void Key_Up(KeyCode key) { Input.keys_Up.Add(key); }
        public static void Set_Mouse(Vector3 position) { Input.mousePosition = position; }
        public static void Set_Delta_Time(float seconds) { Time.deltaTime = seconds; }
        public static void Random_Seed(int seed) { Random.random = new System.Random(seed); }

        // ---- the frame ----
        /// <summary>Called at the start of every frame, on the game's thread: the network stand-in
        /// delivers what arrived since the last frame through it.</summary>
        public static event Action frame;
        /// <summary>Runs the frame hooks, then what was put off to this frame (ad results).</summary>
        public static void Begin_Frame()
        {
            if (frame != null) frame();
            List<Action> actions = next_Frame;
            next_Frame = new List<Action>();
            foreach (Action a in actions) a();
        }
        internal static void Next_Frame(Action a) { next_Frame.Add(a); }
        /// <summary>Steps each coroutine once (a coroutine waiting on a WWW stays until it is done).</summary>
        public static void Advance_Coroutines()
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner == null || !c.Step()) coroutines.Remove(c);
            }
        }
        public static int Coroutines_Running { get { return coroutines.Count; } }
        /// <summary>Destroys what Destroy asked for, clears this frame's touches and keys, moves time on.</summary>
        public static void End_Frame()
        {
            foreach (Object o in pending_Destroy.ToArray()) o.Destroy_Now();
            pending_Destroy.Clear();
            Input.touches.Clear();
            Input.keys_Down.Clear();
            Input.keys_Up.Clear();
            time += Time.deltaTime;
        }

        /// <summary>The app quits: PlayerPrefs are written, as Unity does on quitting.</summary>
        public static void Quit() { PlayerPrefs.Save_If_Used(); }
        /// <summary>For a second run in the same process: the engine's state back to a fresh start
        /// (the saves on disk stay; the game's own static fields are not touched).</summary>
        public static void Restart()
        {
            foreach (GameObject o in objects) o.kept = false;
            Clear_Scene();
            next_Frame.Clear();
            level_Requested = null;
            time = 0f;
            PlayerPrefs.Forget();
            TouchScreenKeyboard.open = null;
        }

        // ---- device stand-ins that a test drives ----
        /// <summary>The keyboard last opened by TouchScreenKeyboard.Open (null if none).</summary>
        public static TouchScreenKeyboard Keyboard { get { return TouchScreenKeyboard.open; } }
        /// <summary>Types text into the open keyboard and, if done, closes it as the OK key does.</summary>
        public static void Keyboard_Type(string text, bool done = true)
        {
            if (TouchScreenKeyboard.open == null) return;
            TouchScreenKeyboard.open.text = text;
            TouchScreenKeyboard.open.done = done;
        }
    }
}

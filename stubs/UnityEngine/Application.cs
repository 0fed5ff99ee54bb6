// Stand-in for UnityEngine's Application, PlayerPrefs, Resources, Debug and the Android bridge of
// a phone run headless: the platform is Android, saves go to the folder named by the environment
// variable SAVE_DIR (default "save" in the working folder), and PlayerPrefs live in a file there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform { IPhonePlayer = 8, Android = 11 }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static int targetFrameRate { get; set; } = -1;
        public static string persistentDataPath
        {
            get
            {
                // The path is read again from SAVE_DIR and the folder created on every get, so
                // changing SAVE_DIR while running moves later saves, PlayerPrefs' file included,
                // whereas Unity's path stays fixed for the app's life.
                string path = Path.GetFullPath(Environment.GetEnvironmentVariable("SAVE_DIR") ?? "save");
                Directory.CreateDirectory(path);
                return path;
            }
        }
        // No browser here: the address is only logged.
        public static void OpenURL(string url) { Host.log.WriteLine("OpenURL: " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Host.log.WriteLine(message); }
    }

    // Kept in persistentDataPath/playerprefs.txt, one "key<TAB>i|s<TAB>value" a line, written on Save().
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs;
        static string File_Path { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (prefs != null) return prefs;
                prefs = new Dictionary<string, object>();
                if (File.Exists(File_Path))
                {
                    foreach (string line in File.ReadAllLines(File_Path, Encoding.UTF8))
                    {
                        string[] parts = line.Split('\t');
                        if (parts.Length != 3) continue;
                        string value = Unescape(parts[2]);
                        int i;
                        if (parts[1] == "i" && int.TryParse(value, out i)) prefs[Unescape(parts[0])] = i;
                        else prefs[Unescape(parts[0])] = value;
                    }
                }
                return prefs;
            }
        }
        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else b.Append(s[i]);
            }
            return b.ToString();
        }

        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
        public static int GetInt(string key) { object v; return Prefs.TryGetValue(key, out v) && v is int i ? i : 0; }
        public static string GetString(string key) { object v; return Prefs.TryGetValue(key, out v) && v is string s ? s : ""; }
        public static void SetInt(string key, int value) { Prefs[key] = value; }
        public static void SetString(string key, string value) { Prefs[key] = value ?? ""; }
        public static void DeleteKey(string key) { Prefs.Remove(key); }
        internal static void Save_If_Used() { if (prefs != null) Save(); }
        internal static void Forget() { prefs = null; }
        public static void Save()
        {
            StringBuilder b = new StringBuilder();
            foreach (KeyValuePair<string, object> p in Prefs)
                b.Append(Escape(p.Key)).Append('\t').Append(p.Value is int ? "i" : "s").Append('\t').Append(Escape(p.Value.ToString())).Append('\n');
            File.WriteAllText(File_Path, b.ToString(), new UTF8Encoding(false));
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Nothing is unloaded: a new operation that does no work is returned, whereas Unity frees
        /// the assets that are no longer referenced.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    // No Java runtime here: calls are logged and answer the type's default.
    public class AndroidJavaObject
    {
        protected string name;
        public AndroidJavaObject(string name) { this.name = name; }
        public T GetStatic<T>(string fieldName)
        {
            // GetStatic reads no Java field and is not logged: asking for an AndroidJavaObject
            // gives a new placeholder named "class.field" and any other type gives its default,
            // whereas Unity returns the static field's value.
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(name + "." + fieldName);
            return default(T);
        }
        public T Call<T>(string methodName, params object[] args)
        {
            Host.log.WriteLine("Android: " + name + "." + methodName);
            return default(T);
        }
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

// Stand-in for the Unity engine: Time, Input, Application, PlayerPrefs, Random and Debug, written
// from the scripts' calls, not from Unity's own source.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Lists only the four keys the scripts read, not Unity's full key set.
    /// </summary>
    public enum KeyCode { Escape, LeftArrow, RightArrow, Q }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time => (float)Engine.now;
        public static float timeScale = 1f;
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal static readonly List<(KeyCode key, bool press)> changes = new List<(KeyCode, bool)>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);

        internal static void NextFrame()
        {
            down.Clear();
            up.Clear();
            foreach (var (key, press) in changes)
            {
                if (press && held.Add(key)) down.Add(key);
                if (!press && held.Remove(key)) up.Add(key);
            }
            changes.Clear();
        }
    }

    public static class Application
    {
        public static string lastOpenedURL;
        public static bool quitRequested;
        /// <summary>
        /// Only stores the address for a test to read, unlike Unity, which hands it to the system
        /// to open.
        /// </summary>
        public static void OpenURL(string url) => lastOpenedURL = url;
        /// <summary>
        /// Only sets this flag, unlike Unity, where a built player shuts down.
        /// </summary>
        public static void Quit() => quitRequested = true;
    }

    /// <summary>Kept for the run; Save writes them to PlayerPrefs.txt, which the next run reads.</summary>
    public static class PlayerPrefs
    {
        const string File = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values => values ??= System.IO.File.Exists(File)
            ? System.IO.File.ReadAllLines(File).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        public static void SetInt(string key, int value) => Values[key] = value.ToString(CultureInfo.InvariantCulture);
        public static void SetFloat(string key, float value) => Values[key] = value.ToString(CultureInfo.InvariantCulture);
        public static void DeleteAll() => values = new Dictionary<string, string>();
        public static void Save() => System.IO.File.WriteAllLines(File, Values.Select(p => p.Key + "\t" + p.Value));
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static void InitState(int seed) => generator = new System.Random(seed);
        /// <summary>Never returns max.</summary>
        public static int Range(int min, int max) => max > min ? generator.Next(min, max) : min;
    }

    public static class Debug
    {
        public static void Log(object message) => System.Diagnostics.Debug.WriteLine(message);
    }
}

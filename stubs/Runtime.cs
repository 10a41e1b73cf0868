// Stand-in for Unity 4's UnityEngine: Time, WaitForSeconds, Debug, Random, PlayerPrefs, Application,
// Screen, Input and GUI. Input and GUI are fed by the host (the example) through their Host* members.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>One step of 0.02 s, scaled.</summary>
        public static float deltaTime => Engine.fixedDeltaTime * timeScale;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Debug
    {
        /// <summary>Every line logged, in order; the host prints and clears it.</summary>
        public static readonly List<string> lines = new List<string>();
        public static void Log(object message) => lines.Add(Convert.ToString(message, CultureInfo.InvariantCulture));
    }

    public static class Random
    {
        static System.Random generator = new System.Random(1);
        /// <summary>The maximum is excluded.</summary>
        public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);
    }

    /// <summary>Kept in a file of key=value lines (path), so that progress outlives a run.</summary>
    public static class PlayerPrefs
    {
        public static string path = "lander.prefs";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(path))
                        foreach (string line in File.ReadAllLines(path))
                        {
                            int eq = line.LastIndexOf('=');
                            if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1), CultureInfo.InvariantCulture);
                        }
                }
                return values;
            }
        }

        /// <summary>Forgets what was read, so the next call reads path afresh.</summary>
        public static void Reload() => values = null;
        public static IReadOnlyDictionary<string, int> All => Values;

        public static int GetInt(string key) => Values.TryGetValue(key, out int v) ? v : 0;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void SetInt(string key, int value) { Values[key] = value; Save(); }
        public static void DeleteKey(string key) { Values.Remove(key); Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void Save() => File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
    }

    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName = "";
        public static bool quit;
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index) => Engine.pendingLevel = index;
        public static void Quit() => quit = true;
    }

    public static class Screen
    {
        public static int width = 1024, height = 768;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public enum KeyCode { Return, Escape }

    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>(),
            nextDown = new HashSet<string>(), nextUp = new HashSet<string>(), taps = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>The fingers on the screen, by the name the host gave each.</summary>
        public static readonly Dictionary<string, Touch> touches = new Dictionary<string, Touch>();

        static string Key(KeyCode key) => key.ToString().ToLowerInvariant();

        public static bool GetKeyDown(string name) => down.Contains(name);
        public static bool GetKeyDown(KeyCode key) => down.Contains(Key(key));
        public static bool GetKeyUp(string name) => up.Contains(name);
        public static bool GetButton(string name) => held.Contains(name);
        public static bool GetButtonDown(string name) => down.Contains(name);
        /// <summary>The axis the host set, or 1 while a key or button of that name is held.</summary>
        public static float GetAxis(string name) => axes.TryGetValue(name, out float v) ? v : held.Contains(name) ? 1 : 0;
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches.Values.ElementAt(index);

        /// <summary>Holds a key or button from the next frame on; with tap, lets go after that frame.</summary>
        public static void HostPress(string name, bool tap)
        {
            held.Add(name);
            nextDown.Add(name);
            if (tap) taps.Add(name);
        }
        public static void HostRelease(string name)
        {
            if (held.Remove(name)) nextUp.Add(name);
        }
        public static void HostAxis(string name, float value) => axes[name] = value;

        internal static void Reset()
        {
            foreach (var set in new[] { held, down, up, nextDown, nextUp, taps }) set.Clear();
            axes.Clear();
            touches.Clear();
        }

        internal static void BeginFrame()
        {
            down.Clear(); down.UnionWith(nextDown); nextDown.Clear();
            up.Clear(); up.UnionWith(nextUp); nextUp.Clear();
        }

        /// <summary>Began turns to Stationary after its frame; Ended and Canceled lift the finger.</summary>
        internal static void EndFrame()
        {
            foreach (string name in taps.ToList()) { HostRelease(name); taps.Remove(name); }
            foreach (var pair in touches.ToList())
                if (pair.Value.phase == TouchPhase.Began) touches[pair.Key] = new Touch { phase = TouchPhase.Stationary, position = pair.Value.position };
                else if (pair.Value.phase == TouchPhase.Ended || pair.Value.phase == TouchPhase.Canceled) touches.Remove(pair.Key);
        }
    }

    public class GUISkin : Object { }

    public static class GUI
    {
        public static GUISkin skin;
        /// <summary>The buttons and boxes of the last OnGUI pass, as the host prints them.</summary>
        public static readonly List<string> drawn = new List<string>();
        internal static readonly List<string> drawing = new List<string>();
        /// <summary>The text of the button the host clicked, answered once during the next OnGUI pass.</summary>
        public static string click;
        public static bool clicked;

        public static bool Button(Rect position, string text)
        {
            drawing.Add("[" + text.Replace("\n", " ") + "]");
            if (click != text) return false;
            click = null;
            clicked = true;
            return true;
        }

        public static void Box(Rect position, string text) => drawing.Add("<" + text.Replace("\n", " | ") + ">");
    }
}

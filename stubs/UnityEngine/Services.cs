// Stands in for the engine: time, screen, input, saved settings, scene loading and immediate-mode drawing.
// Input is what the host set for the frame (Host.Held, Host.Axes, Host.MousePosition, Host.Touches).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The frame's step times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    /// <summary>The host sets the size.</summary>
    public static class Screen
    {
        public static int width = 900, height = 600;
    }

    public enum KeyCode { Space, Escape, Q, W, E, R }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
        public static Vector3 mousePosition { get { return Host.MousePosition; } }
        public static Touch[] touches { get { return Host.Touches.ToArray(); } }
        public static bool GetKey(KeyCode key) { return held.Contains(key.ToString()); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key.ToString()); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key.ToString()); }
        public static bool GetMouseButton(int button) { return held.Contains("Mouse" + button); }
        public static bool GetMouseButtonUp(int button) { return up.Contains("Mouse" + button); }
        public static bool GetButtonDown(string buttonName) { return down.Contains(buttonName); }
        public static float GetAxis(string axisName) { float value; return Host.Axes.TryGetValue(axisName, out value) ? value : 0; }
    }

    /// <summary>Kept in memory; an unset key reads 0 or "".</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
        public static void SetString(string key, string value) { values[key] = value; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>Recorded at once; the scene changes at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            Host.Record("LoadLevel " + name);
            Host.requested = name;
        }

        public static void LoadLevelAsync(string levelName) { LoadLevel(levelName); }
        public static void Quit() { Host.Record("Quit"); }
        public static void OpenURL(string url) { Host.Record("OpenURL " + url); }
    }

    public static class GUI
    {
        public static Color color = Color.white;
        public static int depth;
        public static void DrawTexture(Rect position, Texture image) { Host.Drawn.Add((position, image)); }
    }
}

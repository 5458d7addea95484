// Stands in for the engine's player loop. Host is the stand-in's own, not the engine's: the program that
// plays the engine's host part builds scenes, sets the input, steps frames and reads what was recorded.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<(float due, Object owner, Action action, string name)> timers = new List<(float, Object, Action, string)>();
        static bool building;
        internal static string requested;

        /// <summary>Keys ("Space", "Escape"...), mouse buttons ("Mouse0") and buttons ("Jump") held in the next frames.</summary>
        public static readonly HashSet<string> Held = new HashSet<string>();
        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        public static readonly List<Touch> Touches = new List<Touch>();
        public static Vector3 MousePosition;

        /// <summary>Scenes asked for, addresses opened, quit, sounds, effects, ads and what the scripts print.</summary>
        public static readonly List<string> Records = new List<string>();
        /// <summary>What GUI.DrawTexture drew in the last frame.</summary>
        public static readonly List<(Rect rect, Texture texture)> Drawn = new List<(Rect, Texture)>();
        /// <summary>Told the scene's name once a requested scene has replaced the old one, to build it.</summary>
        public static event Action<string> SceneLoaded;
        /// <summary>Told when Reset starts again from nothing, for stand-ins that keep state of their own.</summary>
        public static event Action Cleared;

        public static void Record(string what) { Records.Add(what); }

        /// <summary>Builds a scene as the engine loads one: every object is there, wired, before the first Awake.</summary>
        public static void Build(Action build)
        {
            building = true;
            try { build(); }
            finally { building = false; }
            foreach (var b in behaviours.ToList())
                if (!b.awoken && !b.destroyed && b.gameObject.activeInHierarchy) Awaken(b);
        }

        internal static void Added(MonoBehaviour b)
        {
            behaviours.Add(b);
            if (b.gameObject.activeInHierarchy) Awaken(b);
        }

        internal static void Awaken(MonoBehaviour b)
        {
            if (building) return;
            b.awoken = true;
            b.Send("Awake");
            if (b.enabled && b.gameObject.activeInHierarchy) b.Send("OnEnable");
        }

        /// <summary>One frame: Start where due, Update, FixedUpdate, due Invokes, LateUpdate, OnGUI, then a requested scene.</summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.down = new HashSet<string>(Held.Except(Input.held));
            Input.up = new HashSet<string>(Input.held.Except(Held));
            Input.held = new HashSet<string>(Held);
            Run("Start");
            Run("Update");
            if (Time.deltaTime > 0) Run("FixedUpdate");
            foreach (var timer in timers.Where(t => t.due <= Time.time).OrderBy(t => t.due).ToList())
            {
                timers.Remove(timer);
                if (!timer.owner.destroyed) timer.action();
            }
            Run("LateUpdate");
            Drawn.Clear();
            Run("OnGUI");
            if (requested == null) return;
            string scene = requested;
            Clear();
            Application.loadedLevelName = scene;
            if (SceneLoaded != null) SceneLoaded(scene);
        }

        static void Run(string message)
        {
            foreach (var b in behaviours.ToList())
            {
                if (b.destroyed || !b.enabled || !b.gameObject.activeInHierarchy) continue;
                if (message == "Start" ? b.started : !b.started) continue;
                b.started = true;
                b.Send(message);
            }
        }

        internal static void After(float seconds, Object owner, Action action, string name = null) { timers.Add((Time.time + seconds, owner, action, name)); }

        /// <summary>The owner's pending Invokes of that name, or of any name when it is null; a delayed Destroy is none.</summary>
        internal static List<(float due, Object owner, Action action, string name)> Invokes(Object owner, string name)
        {
            return timers.Where(t => t.owner == owner && t.name != null && (name == null || t.name == name)).ToList();
        }

        internal static void Destroy(Object obj, float t)
        {
            if (t > 0) { After(t, obj, () => Destroy(obj, 0)); return; }
            var gameObject = obj as GameObject;
            if (gameObject != null)
            {
                foreach (Transform child in gameObject.transform) Destroy(child.gameObject, 0);
                foreach (var c in gameObject.components.ToList()) Destroy(c, 0);
                if (gameObject.transform.parent != null) gameObject.transform.parent = null;
                objects.Remove(gameObject);
            }
            var component = obj as Component;
            if (component != null)
            {
                var b = component as MonoBehaviour;
                if (b != null && b.awoken && b.enabled && b.gameObject.activeInHierarchy) b.Send("OnDisable");
                behaviours.Remove(b);
                component.gameObject.components.Remove(component);
            }
            obj.destroyed = true;
        }

        static void Clear()
        {
            foreach (var o in objects.Where(o => o.transform.parent == null).ToList()) Destroy(o, 0);
            timers.Clear();
            requested = null;
        }

        /// <summary>Starts again from an empty scene: objects, time, input, saved settings and records cleared.</summary>
        public static void Reset()
        {
            Clear();
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Held.Clear();
            Input.held.Clear();
            Axes.Clear();
            Touches.Clear();
            MousePosition = Vector3.zero;
            PlayerPrefs.values.Clear();
            Application.loadedLevelName = "";
            Records.Clear();
            Drawn.Clear();
            if (Cleared != null) Cleared();
        }
    }
}

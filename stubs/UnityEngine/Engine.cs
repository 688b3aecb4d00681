// Stand-in for the Unity engine, not the engine itself: only the members that src/ and the start
// call, each doing what the engine does for them. GameObjects hold components and a parent, and
// the player loop, stepped by the start, calls the scripts' Awake, Start and Update, resumes their
// coroutines and runs their invokes. Nothing is rendered; the start prints what changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public GameObject parent;
        bool active = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            PlayerLoop.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        /// <summary>Shown only when it and all its parents are active.</summary>
        public bool activeInHierarchy => active && (parent == null || parent.activeInHierarchy);
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        internal IEnumerable<Component> Components => components;

        /// <summary>Finds a shown object by name; an inactive one is not found.</summary>
        public static GameObject Find(string name) =>
            PlayerLoop.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(string methodName) =>
            PlayerLoop.StartCoroutine(this, (IEnumerator)PlayerLoop.Call(this, methodName));

        public void Invoke(string methodName, float time) =>
            PlayerLoop.invokes.Add((this, methodName, PlayerLoop.now + time));
    }

    /// <summary>
    /// The player loop of the scene on screen, stepped by the start one frame at a time: Awake when
    /// an object is first shown, Start before its first Update, Update while it is shown and
    /// enabled, then coroutines and invokes that are due.
    /// </summary>
    public static class PlayerLoop
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static List<(MonoBehaviour owner, IEnumerator routine, double due)> routines =
            new List<(MonoBehaviour, IEnumerator, double)>();
        internal static List<(MonoBehaviour owner, string method, double due)> invokes =
            new List<(MonoBehaviour, string, double)>();
        internal static double now;
        /// <summary>Times this close count as equal, so that float frame steps land on a due time.</summary>
        const double Epsilon = 1e-5;

        /// <summary>
        /// Drops the objects, coroutines and pending invokes of the scene on screen, calling
        /// OnDestroy on the scripts that were awoken.
        /// </summary>
        internal static void Clear()
        {
            foreach (var b in objects.SelectMany(o => o.Components.OfType<MonoBehaviour>()).Where(b => b.awoken))
                Call(b, "OnDestroy");
            objects = new List<GameObject>();
            routines.Clear();
            invokes.Clear();
        }

        public static void Step(float deltaTime)
        {
            SceneManagement.SceneManager.LoadPending();
            Time.deltaTime = deltaTime;
            now += deltaTime;
            var shown = objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.Components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in shown.Where(b => !b.awoken))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (var b in shown.Where(b => b.enabled && !b.started && b.gameObject.activeInHierarchy))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in shown.Where(b => b.enabled && b.started && b.gameObject.activeInHierarchy))
            {
                Call(b, "Update");
            }
            // A coroutine stops when its object is hidden.
            routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
            foreach (var r in routines.ToList())
            {
                bool ready = r.routine.Current is WaitUntil until ? until.predicate() : now + Epsilon >= r.due;
                if (ready)
                {
                    routines.Remove(r);
                    StartCoroutine(r.owner, r.routine);
                }
            }
            foreach (var i in invokes.Where(i => i.due <= now + Epsilon).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(i);
                Call(i.owner, i.method);
            }
            // A scene loaded during this frame gets its first frame at once.
            if (SceneManagement.SceneManager.LoadPending()) Step(deltaTime);
        }

        /// <summary>Runs a coroutine up to its next yield and keeps it until that is over.</summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                var wait = routine.Current as WaitForSeconds;
                routines.Add((owner, routine, now + (wait == null ? 0 : wait.seconds)));
            }
        }

        /// <summary>Calls a script's method by name, as the engine does with private ones.</summary>
        internal static object Call(object target, string method) =>
            target.GetType()
                .GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitUntil
    {
        internal readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) => this.predicate = predicate;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>The int overload excludes the maximum.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    /// <summary>Ints and strings are kept apart; Save writes them to a file that Load reads back.</summary>
    public static class PlayerPrefs
    {
        public static string path = "playerprefs.txt";
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static string GetString(string key) => strings.TryGetValue(key, out var value) ? value : "";
        public static void SetString(string key, string value) => strings[key] = value;

        public static void DeleteAll()
        {
            ints.Clear();
            strings.Clear();
        }

        public static void Save() => File.WriteAllLines(path,
            ints.Select(p => $"int\t{p.Key}\t{p.Value}").Concat(strings.Select(p => $"string\t{p.Key}\t{p.Value}")));

        public static void Load()
        {
            DeleteAll();
            if (!File.Exists(path)) return;
            foreach (var fields in File.ReadAllLines(path).Select(l => l.Split('\t', 3)))
            {
                if (fields[0] == "int") ints[fields[1]] = int.Parse(fields[2]);
                else strings[fields[1]] = fields[2];
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>Set by Quit; the start ends the program after the frame.</summary>
        public static bool quitRequested;
        public static void Quit() => quitRequested = true;
        public static void OpenURL(string url) => Console.WriteLine($"opens {url}");
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
        public static Color red => new Color(1, 0, 0, 1);
        public static Color green => new Color(0, 1, 0, 1);
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public struct Vector2
    {
        public float x, y;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>For the start's output: how often Play started the sound, and whether it is paused.</summary>
        public int timesPlayed;
        public bool paused;

        public void Play()
        {
            isPlaying = true;
            paused = false;
            timesPlayed++;
        }

        public void Pause()
        {
            paused = isPlaying;
            isPlaying = false;
        }

        public void Stop()
        {
            isPlaying = false;
            paused = false;
        }
    }

    public class AnimationState
    {
        public float speed = 1;
    }

    public class Animation : Behaviour
    {
        public readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public int timesPlayed;

        public AnimationState this[string name] => states[name];
        public void AddClip(string name) => states[name] = new AnimationState();
        public void Play() => timesPlayed++;
    }

    public class Animator : Behaviour
    {
        public bool isInitialized => enabled && gameObject.activeInHierarchy;
    }
}

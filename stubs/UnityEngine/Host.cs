// Stand-in for the Unity engine's player loop and its static services (Time, Input, Application,
// Resources, PlayerPrefs, Debug), with the few calls that the host program (the example) makes:
// Reset, AddScene, AddPrefab, Frame, PressKey, Touch and Roots.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// Every frame advances a fixed 0.05 seconds, 20 frames per simulated second, where Unity's
        /// frames take their real length.
        /// </summary>
        public const float FrameTime = 0.05f;

        // A pending Invoke (method) or a suspended coroutine (routine) of the open scene.
        sealed class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public double left;
            public int frame;
        }

        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static List<Timer> timers = new List<Timer>();
        static bool building;
        static int frame;
        internal static int? pending;
        internal static KeyCode? key;

        public static int SceneIndex { get; private set; } = -1;

        public static List<Transform> Roots { get; private set; } = new List<Transform>();

        public static bool Quitted { get; internal set; }

        // A new run of the game: no scenes, no saved values, time running, no ads initialized.
        public static void Reset()
        {
            scenes.Clear();
            prefabs.Clear();
            PlayerPrefs.values.Clear();
            Roots = new List<Transform>();
            timers = new List<Timer>();
            SceneIndex = -1;
            pending = null;
            key = null;
            Quitted = false;
            Time.timeScale = 1f;
            Advertisements.Advertisement.Reset();
        }

        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        /// <summary>
        /// Taking the object out of Roots keeps the prefab out of the scene, as a Resources asset
        /// is in Unity.
        /// </summary>
        public static void AddPrefab(string name)
        {
            var go = new GameObject(name);
            Roots.Remove(go.transform);
            prefabs[name] = go;
        }

        internal static int IndexOf(string name) => scenes.FindIndex(s => s.name == name);

        internal static string SceneName => SceneIndex < 0 ? null : scenes[SceneIndex].name;

        public static void PressKey(KeyCode down) => key = down;

        // One frame: Start where due, every Update, then the Invokes and coroutines whose time has
        // come, then a scene load that was asked for; true when it opened a scene.
        public static bool Frame()
        {
            frame++;
            foreach (var b in Behaviours())
                if (b.enabled && !b.started && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (var b in Behaviours())
                if (b.enabled && b.started && b.gameObject.activeInHierarchy) Call(b, "Update");
            foreach (var t in timers.ToArray())
            {
                if (t.routine != null && !t.owner.gameObject.activeInHierarchy)
                {
                    timers.Remove(t);
                    continue;
                }
                t.left -= Time.deltaTime;
                // A timer never fires in the frame that set it, so even a zero wait resumes next
                // frame, like Unity's yield return null.
                if (t.left > 1e-6 || t.frame == frame) continue;
                timers.Remove(t);
                if (t.method != null) Call(t.owner, t.method);
                else Resume(t.owner, t.routine);
            }
            key = null;
            if (pending is not int index) return false;
            Open(index);
            return true;
        }

        static void Open(int index)
        {
            pending = null;
            foreach (var b in Roots.SelectMany(Tree).SelectMany(go => go.Components.OfType<MonoBehaviour>()).Where(b => b.awoken).ToArray())
                Call(b, "OnDestroy");
            SceneIndex = index;
            Roots = new List<Transform>();
            timers = new List<Timer>();
            building = true;
            scenes[index].build();
            building = false;
            foreach (var root in Roots.ToArray()) AwakeTree(root.gameObject);
        }

        internal static void Later(MonoBehaviour owner, string method, IEnumerator routine, double seconds) =>
            timers.Add(new Timer { owner = owner, method = method, routine = routine, left = seconds, frame = frame });

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                Later(owner, null, routine, routine.Current is WaitForSeconds w ? w.seconds : 0);
        }

        // Awake, once, for each script of an object that is active in the hierarchy.
        internal static void AwakeTree(GameObject go)
        {
            if (building || !go.activeInHierarchy) return;
            foreach (var b in go.Components.OfType<MonoBehaviour>())
                if (!b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake");
                }
            foreach (var child in go.transform.Children) AwakeTree(child.gameObject);
        }

        // An object and everything under it, active or not.
        static IEnumerable<GameObject> Tree(Transform t) => t.Children.SelectMany(Tree).Prepend(t.gameObject);

        internal static IEnumerable<GameObject> ActiveObjects()
        {
            var stack = new Stack<Transform>(Roots.AsEnumerable().Reverse());
            while (stack.Count > 0)
            {
                var t = stack.Pop();
                if (!t.gameObject.activeSelf) continue;
                yield return t.gameObject;
                foreach (var child in t.Children.Reverse()) stack.Push(child);
            }
        }

        static MonoBehaviour[] Behaviours() =>
            ActiveObjects().SelectMany(go => go.Components.OfType<MonoBehaviour>()).ToArray();

        // The engine's contact: OnTriggerEnter(Collider) or OnCollisionEnter(Collision) on the
        // scripts of both objects, each given the other.
        public static void Touch(GameObject a, GameObject b, bool trigger)
        {
            // No rigidbody, trigger flag or layer check is made: both sides get the message
            // whenever the host calls this, unlike Unity.
            foreach (var (self, other) in new[] { (a, b), (b, a) })
                foreach (var script in self.Components.OfType<MonoBehaviour>())
                    if (trigger) Call(script, "OnTriggerEnter", other.GetComponent<Collider>());
                    else Call(script, "OnCollisionEnter", new Collision(other));
        }

        // A message by name, whatever its access; an exception is printed, as Unity's console does.
        static void Call(MonoBehaviour target, string method, params object[] args)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A handler declared without its parameter is skipped, while Unity also calls a
            // parameterless OnCollisionEnter.
            if (m == null || m.GetParameters().Length != args.Length) return;
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine($"[exception] {e.InnerException.GetType().Name}: {e.InnerException.Message}");
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;

        public static float deltaTime => Host.FrameTime * timeScale;
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only Escape is defined, unlike Unity's KeyCode with every key, so Game's key command
        /// rejects any other name.
        /// </summary>
        Escape = 27
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Host.key == key;
    }

    public static class Application
    {
        public static int loadedLevel => Host.SceneIndex;

        public static string loadedLevelName => Host.SceneName;

        public static void LoadLevel(string name)
        {
            int index = Host.IndexOf(name);
            if (index < 0) Console.WriteLine($"error: scene '{name}' is not in the build");
            else LoadLevel(index);
        }

        public static void LoadLevel(int index) => Host.pending = index;

        public static void OpenURL(string url) => Console.WriteLine($"[url] {url}");

        public static void Quit()
        {
            Console.WriteLine("[quit]");
            Host.Quitted = true;
        }
    }

    public static class Resources
    {
        public static Object Load(string path) => Host.prefabs.TryGetValue(path, out var prefab) ? prefab : null;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and Host.Reset clears them, where Unity's PlayerPrefs persist
        /// between runs.
        /// </summary>
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) ? (int)v : defaultValue;

        public static void SetInt(string key, int value) => values[key] = value;

        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) ? (string)v : defaultValue;

        public static void SetString(string key, string value) => values[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

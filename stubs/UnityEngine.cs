// Stand-in for the Unity engine, which no registry serves: only the members the scripts call, and
// the engine's part they rely on (the frame loop, Invoke timers, scene loading, input, saved
// PlayerPrefs), done plainly. Instantiate prints a line where the engine would render the clone.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
    }

    public struct Quaternion
    {
        /// <summary>
        /// Keeps the Euler angles exactly as given, so Euler(0, -90, 0) reads back a y of -90;
        /// Unity stores a rotation and computes eulerAngles from it, each in the range 0 to 360.
        /// </summary>
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.Objects.Add(clone);
            Console.WriteLine("Spawned " + clone.name + " at " + position + " heading " + rotation.eulerAngles.y.ToString(CultureInfo.InvariantCulture));
            return clone;
        }
    }

    public class GameObject : Object
    {
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            // Awake runs at once here even on an inactive object; Unity puts off Awake until the
            // object is first active.
            Engine.Call(component, "Awake");
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.Invocations.Add(new Engine.Invocation { target = this, method = methodName, due = Engine.Now + time, repeatRate = repeatRate });
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// Prints the clip's name and ignores volumeScale, where Unity plays the clip.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) => Console.WriteLine("PlayOneShot " + clip.name);
    }

    public class GUIText : Component
    {
    }

    /// <summary>
    /// Holds only three keys, so Enum.TryParse fails for any other key name; Unity's KeyCode names
    /// every key.
    /// </summary>
    public enum KeyCode { Delete, Numlock, Escape }

    public enum AndroidActivityIndicatorStyle { Small }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.KeysDown.Contains(key);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => Console.WriteLine("Activity indicator style " + style);

        public static void StartActivityIndicator() => Console.WriteLine("Activity indicator started");
    }

    public static class Application
    {
        public static void LoadLevel(int index) => Engine.PendingLevel = index;

        public static void LoadLevel(string name)
        {
            int[] found = Engine.Levels.Where(level => level.Value.name == name).Select(level => level.Key).ToArray();
            if (found.Length == 0)
            {
                Console.WriteLine("No scene named " + name + " in the build list");
                return;
            }
            LoadLevel(found[0]);
        }

        /// <summary>
        /// Only sets the flag that ends play/'s command loop, where a built Unity player closes.
        /// </summary>
        public static void Quit() => Engine.Quitting = true;

        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    /// <summary>
    /// Ints by key, saved to a file in the working folder at each change, so a later start sees them.
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        /// <summary>
        /// Each SetInt and DeleteAll rewrites the whole file at once; Unity keeps changes in memory
        /// and writes them on PlayerPrefs.Save or at quit.
        /// </summary>
        static void Save() => File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
    }

    /// <summary>
    /// The engine's part: the build list, the open scene's objects and the frame loop that calls the
    /// scripts. play/ registers the scenes and drives the frames.
    /// </summary>
    public static class Engine
    {
        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float repeatRate;
        }

        internal static readonly Dictionary<int, (string name, Action build)> Levels = new Dictionary<int, (string, Action)>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Invocation> Invocations = new List<Invocation>();
        internal static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
        internal static int? PendingLevel;
        internal static double Now;
        public static int LoadedLevel { get; private set; }
        public static bool Quitting;

        public static void Register(int index, string name, Action build) => Levels[index] = (name, build);

        /// <summary>Pressed keys read as down in the next frame only.</summary>
        public static void Press(KeyCode key) => KeysDown.Add(key);

        public static void Load(int index)
        {
            if (!Levels.TryGetValue(index, out var level))
            {
                Console.WriteLine("No scene " + index + " in the build list");
                return;
            }
            Objects.Clear();
            Invocations.Clear();
            LoadedLevel = index;
            Console.WriteLine("Loaded scene " + index + (level.name == null ? "" : " \"" + level.name + "\""));
            level.build();
        }

        /// <summary>Runs one frame; true where it ended in a scene load.</summary>
        public static bool Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Now += Time.deltaTime;
            MonoBehaviour[] scripts = Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts)
            {
                Call(script, "Update");
            }
            foreach (Invocation invocation in Invocations.Where(i => i.due <= Now).ToArray())
            {
                invocation.due += invocation.repeatRate;
                if (invocation.repeatRate <= 0)
                {
                    Invocations.Remove(invocation);
                }
                Call(invocation.target, invocation.method);
            }
            KeysDown.Clear();
            if (PendingLevel is int index)
            {
                PendingLevel = null;
                Load(index);
                return true;
            }
            return false;
        }

        /// <summary>Calls a script's method by name, private ones too; what it throws is printed.</summary>
        public static void Call(object script, string methodName)
        {
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                method?.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + " in " + script.GetType().Name + "." + methodName + ": " + e.InnerException.Message);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}

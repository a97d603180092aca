// Stand-in for the Unity engine (UnityEngine): only the members that the game's scripts call, plus
// Host.RunFrame, with which a host program runs one frame of simulated time, and asset loading from
// plain files: a prefab is a text file whose lines read "path/of/object: ComponentType ...", a
// shader is a file whose line `Shader "name"` names it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Builds the whole copy of a GameObject first, then runs Awake, as Unity does.</summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var made = new List<Component>();
            // A Component passed as original throws an invalid cast here, whereas Unity clones
            // that component's whole GameObject and returns the clone's component.
            GameObject copy = Copy((GameObject)(Object)original, parent, made);
            made.ForEach(c => Host.Call(c, "Awake"));
            return (T)(Object)copy;
        }

        static GameObject Copy(GameObject source, Transform parent, List<Component> made)
        {
            // The copy keeps the source's name, where Unity appends "(Clone)". Its components are
            // new instances, so no field values or localPosition are carried over.
            var copy = new GameObject(source.name);
            copy.transform.parent = parent;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
                made.Add(copy.Attach(c.GetType()));
            foreach (Transform child in source.transform)
                Copy(child.gameObject, copy.transform, made);
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; }

        public GameObject(string name) : this(name, true) { }

        /// <summary>A prefab's objects are not live: they get no frames and Find does not see them.</summary>
        internal GameObject(string name, bool isLive)
        {
            this.name = name;
            transform = (Transform)Attach(typeof(Transform));
            if (isLive)
                live.Add(this);
        }

        internal Component Attach(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            Component c = Attach(typeof(T));
            Host.Call(c, "Awake");
            return (T)c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => live.Find(g => g.name == name);

        /// <summary>
        /// A message that no component handles is silently ignored here, unlike Unity's default,
        /// which logs an error when there is no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
                Host.Call(c, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Time.time + time));
    }

    public class Transform : Component, IEnumerable
    {
        Transform mParent;
        readonly List<Transform> mChildren = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Transform parent
        {
            get => mParent;
            set
            {
                mParent?.mChildren.Remove(this);
                mParent = value;
                value?.mChildren.Add(this);
            }
        }

        public IEnumerator GetEnumerator() => mChildren.GetEnumerator();
    }

    /// <summary>The host's main loop, which the engine itself would run.</summary>
    public static class Host
    {
        public const float Step = 0.02f;
        static int mFrames;
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes =
            new List<(MonoBehaviour, string, float)>();

        /// <summary>Advances simulated time, fires due Invokes, runs Start and Update, renders the widgets.</summary>
        public static void RunFrame()
        {
            Time.time = ++mFrames * Step;
            foreach (var due in invokes.FindAll(i => i.due <= Time.time))
            {
                invokes.Remove(due);
                Call(due.target, due.method);
            }

            var behaviours = GameObject.live.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in behaviours.FindAll(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            behaviours.ForEach(b => Call(b, "Update"));
            foreach (UIWidget w in behaviours.OfType<UIWidget>())
                w.Render();
        }

        /// <summary>Calls a script's method by name, as Unity's messages do; nothing happens when it has none.</summary>
        internal static void Call(object target, string method, object value = null)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public |
                    BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (m != null)
                {
                    object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
                    // An exception from the called method propagates and stops the rest of the
                    // frame, whereas Unity logs it and goes on with the other scripts.
                    m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
                    return;
                }
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Time advances in fixed Host.Step increments per RunFrame, not with real elapsed time as
        /// in Unity.
        /// </summary>
        public static float time { get; internal set; }
    }

    public class AssetBundle : Object
    {
        string mPath;

        public static AssetBundle LoadFromFile(string path) => File.Exists(path) ? new AssetBundle { mPath = path } : null;

        /// <summary>This stand-in's bundle is one file, holding one asset named as the file.</summary>
        public T LoadAsset<T>(string name) where T : Object
        {
            if (name != Path.GetFileNameWithoutExtension(mPath))
                return null;
            if (typeof(T) == typeof(Shader))
            {
                Match m = Regex.Match(File.ReadAllText(mPath), "Shader\\s+\"([^\"]*)\"");
                return m.Success ? (T)(Object)new Shader { name = m.Groups[1].Value } : null;
            }

            var objects = new Dictionary<string, GameObject>();
            foreach (string line in File.ReadAllLines(mPath).Where(l => l.Contains(':')))
            {
                string path = line.Substring(0, line.IndexOf(':')).Trim();
                var go = new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
                if (path.Contains('/'))
                    go.transform.parent = objects[path.Substring(0, path.LastIndexOf('/'))].transform;
                objects[path] = go;
                foreach (string type in line.Substring(line.IndexOf(':') + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries))
                    go.Attach(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(type)).First(t => t != null));
            }
            return objects.Values.FirstOrDefault() as T;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> mFloats = new Dictionary<string, float>();

        public Material(Material source)
        {
            if (source != null)
                mFloats = new Dictionary<string, float>(source.mFloats);
        }

        public void SetFloat(string name, float value) => mFloats[name] = value;
        public float GetFloat(string name) => mFloats.TryGetValue(name, out float v) ? v : 0f;
    }

    public class Shader : Object
    {
        /// <summary>The engine's built-in shaders are not here: every name stands for one.</summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public static class Application
    {
        static string mCache = Path.Combine(Path.GetTempPath(), "game-cache");

        public static bool isEditor { get; set; }
        public static bool isPlaying { get; set; }
        public static string streamingAssetsPath { get; set; }

        public static string temporaryCachePath
        {
            get => Directory.CreateDirectory(mCache).FullName;
            set => mCache = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        /// <summary>
        /// Only the exception's type name and message are written, without the stack trace that
        /// Unity logs.
        /// </summary>
        public static void LogException(Exception exception) => Console.Error.WriteLine(exception.GetType().Name + ": " + exception.Message);
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Gives the machine name, unlike Unity, which gives a device-specific identifier.
        /// </summary>
        public static string deviceUniqueIdentifier => Environment.MachineName;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public struct Vector2
    {
        public float x, y;
        public static Vector2 zero => new Vector2();
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3();
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color black => new Color(0f, 0f, 0f, 1f);
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public static implicit operator Color32(Color c) =>
            new Color32 { r = Byte(c.r), g = Byte(c.g), b = Byte(c.b), a = Byte(c.a) };

        static byte Byte(float v) => (byte)Math.Round(Math.Clamp(v, 0f, 1f) * 255f);
    }

    public static class ColorUtility
    {
        /// <summary>Reads #RRGGBB and #RRGGBBAA.</summary>
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = default;
            // The named colours and the short #RGB and #RGBA forms that Unity accepts are rejected
            // here.
            if (htmlString == null || !htmlString.StartsWith('#') || (htmlString.Length != 7 && htmlString.Length != 9) ||
                !uint.TryParse(htmlString.Substring(1), NumberStyles.AllowHexSpecifier, null, out uint v))
                return false;
            if (htmlString.Length == 7)
                v = v << 8 | 0xFF;
            color = new Color((v >> 24) / 255f, (v >> 16 & 0xFF) / 255f, (v >> 8 & 0xFF) / 255f, (v & 0xFF) / 255f);
            return true;
        }
    }

    public static class Mathf
    {
        public static int CeilToInt(float f) => (int)Math.Ceiling(f);

        /// <summary>Halves round to the even number, as in Unity.</summary>
        public static int RoundToInt(float f) => (int)Math.Round(f);
    }
}

// Stand-in for the Unity engine, not a rebuild of it: only what the scripts call, a frame loop that
// gives them Awake, Start and Update, and AndroidJavaClass, which prints the calls that the Java
// plugin would get, as there is no Java VM here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine.UI { }

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // The rotation is ignored and the original must be a GameObject; only its components
            // are copied, shallowly, with no children, while Unity clones the whole hierarchy,
            // applies the rotation and accepts components too.
            var from = (GameObject)original;
            var copy = new GameObject(from.name + "(Clone)");
            copy.SetActive(from.activeSelf);
            copy.transform.position = position;
            copy.transform.localScale = from.transform.localScale;
            foreach (var c in from.GetComponents<Component>())
            {
                var n = (Component)c.MemberwiseClone();
                n.gameObject = copy;
                copy.Add(n);
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        public static readonly List<GameObject> All = new List<GameObject>();
        public readonly Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform.gameObject = this;
            All.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.gameObject = this;
            Add(c);
            return c;
        }

        internal void Add(Component c)
        {
            components.Add(c);
            // Awake is sent at once, even on an inactive object, whereas Unity waits until the
            // object first becomes active.
            if (c is MonoBehaviour b)
            {
                b.started = false;
                b.Send("Awake");
            }
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        static List<System.Collections.IEnumerator> coroutines = new List<System.Collections.IEnumerator>();

        /// <summary>
        /// Runs the routine up to its first yield; each yield waits for the next frame's Update.
        /// </summary>
        public void StartCoroutine(System.Collections.IEnumerator routine)
        {
            // What the routine yields is ignored, so any yield waits one frame; Unity honours
            // waits such as WaitForSeconds.
            if (routine.MoveNext())
            {
                coroutines.Add(routine);
            }
        }

        internal void Send(string method)
        {
            // Only a parameterless method is found, and a returned IEnumerator is dropped, while
            // Unity runs an IEnumerator Start as a coroutine.
            var m = GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, Type.EmptyTypes);
            m?.Invoke(this, null);
        }

        static MonoBehaviour[] Shown()
        {
            return GameObject.All.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => b.enabled).ToArray();
        }

        /// <summary>
        /// Ends the frame before: writes the screenshots asked for in it. Then runs one frame of
        /// deltaTime seconds: Start on each shown script that has not started, Update on each
        /// shown script that has, then the coroutines that yielded before.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Application.WriteScreenshots();
            Time.deltaTime = deltaTime;
            foreach (var b in Shown().Where(b => !b.started))
            {
                b.started = true;
                b.Send("Start");
            }
            foreach (var b in Shown().Where(b => b.started))
            {
                b.Send("Update");
            }
            foreach (var routine in coroutines.ToArray())
            {
                if (!routine.MoveNext())
                {
                    coroutines.Remove(routine);
                }
            }
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.GetValueOrDefault(name);
        }
    }

    public static class PlayerPrefs
    {
        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        static Dictionary<string, string> Load()
        {
            return File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
        }

        public static string GetString(string key)
        {
            return Load().GetValueOrDefault(key, string.Empty);
        }

        public static void SetString(string key, string value)
        {
            var prefs = Load();
            prefs[key] = value;
            File.WriteAllText(FilePath, JsonSerializer.Serialize(prefs));
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Application
    {
        public static string persistentDataPath
        {
            // The working directory here; Unity gives a per-application data folder.
            get { return Directory.GetCurrentDirectory(); }
        }

        static List<string> screenshots = new List<string>();

        /// <summary>
        /// The file is written at the end of the frame, as an empty file.
        /// </summary>
        public static void CaptureScreenshot(string filename)
        {
            screenshots.Add(Path.Combine(persistentDataPath, filename));
        }

        internal static void WriteScreenshots()
        {
            foreach (var path in screenshots)
            {
                File.WriteAllBytes(path, new byte[0]);
            }
            screenshots.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;
        public int order;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }

    public class AndroidJavaClass
    {
        readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Console.WriteLine(className + "." + methodName + "(" + string.Join(", ", args.Select(a => a is string ? "\"" + a + "\"" : a)) + ")");
        }
    }
}

// A plain stand-in for the Unity engine, which is not rebuilt here: only the UnityEngine
// members that src/ calls, and the engine's part that a host needs to run its scripts.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Puts an active copy of original into the scene at position, named as Unity names copies.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            Engine.scene.Remove(obj as GameObject);
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public string tag { get; set; }
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public Component GetComponent(string type)
        {
            return components.Find(c => c.GetType().Name == type);
        }

        // Turning an object on calls OnEnable on its scripts.
        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            if (value) SendMessage("OnEnable");
        }

        // Calls methodName on every script of this object that has it, as Unity delivers messages.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in scripts.ToList()) script.Call(methodName, value);
        }

        internal IEnumerable<MonoBehaviour> scripts => components.OfType<MonoBehaviour>();

        public static GameObject FindWithTag(string tag)
        {
            return Engine.scene.Find(o => o.activeSelf && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
    }

    public class Transform : Component
    {
        public Vector3 position;
        // The degrees that Rotate has turned this object about each axis, summed as given.
        public Vector3 eulerAngles;

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = new Vector3(eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal void Call(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.time + time));
        }
    }

    public class Collider : Component { }

    public class Animator : Behaviour { }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Application
    {
        // There is no OS here to hand the address to, so it is written to standard output.
        public static void OpenURL(string url) => System.Console.WriteLine(url);
    }

    /// <summary>
    /// The host's part of the engine: the scene's objects, and the frames that run their scripts.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static float time;

        // Empties the scene, the pending Invokes and PlayerPrefs, for a scene to be built anew.
        public static void Reset()
        {
            scene.Clear();
            invokes.Clear();
            PlayerPrefs.ints.Clear();
            time = 0;
        }

        // One frame: Start once before a script's first Update, then Update, then each Invoke whose time has come.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            var scripts = scene.Where(o => o.activeSelf).SelectMany(o => o.scripts).Where(s => s.enabled).ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start");
            }
            foreach (var script in scripts) script.Call("Update");
            foreach (var due in invokes.Where(i => i.due <= time).ToList())
            {
                invokes.Remove(due);
                due.script.Call(due.method);
            }
        }
    }
}

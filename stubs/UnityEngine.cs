// plain stand-in of the Unity engine: only the members that src/ and the start call, not the engine itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // a GameObject is copied into the scene under the parent
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            if (!(original is GameObject source))
                return (T)original.MemberwiseClone();
            var copy = new GameObject(source.name) { tag = source.tag };
            copy.transform.parent = parent;
            return copy as T;
        }

        public static void Destroy(Object obj)
        {
            GameObject.world.Remove(obj as GameObject);
        }
    }

    public sealed class GameObject : Object
    {
        // the loaded scene's objects, in the order they were made
        internal static readonly List<GameObject> world = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            world.Add(this);
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return world.FirstOrDefault(g => g.activeSelf && g.tag == tag);
        }

        // sends a message to each script on this object, as the engine does
        internal void SendMessage(string methodName, params object[] args)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToArray())
            {
                Call(script, methodName, args);
            }
        }

        static void Call(MonoBehaviour script, string methodName, params object[] args)
        {
            script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
        }

        /// <summary>
        /// Runs one frame with at most one key going down: Start once on each new script, then Update, on active objects only.
        /// </summary>
        internal static void Frame(KeyCode? key)
        {
            Input.down = key;
            var scripts = world.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToArray();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var script in scripts.Where(s => s.gameObject.activeSelf))
            {
                Call(script, "Update");
            }
            Input.down = null;
        }

        /// <summary>
        /// Sends OnTriggerEnter or OnTriggerExit to the scripts of both objects, each with the other's Collider.
        /// </summary>
        internal static void Touch(GameObject a, GameObject b, string methodName)
        {
            a.SendMessage(methodName, b.GetComponent<Collider>());
            b.SendMessage(methodName, a.GetComponent<Collider>());
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public bool CompareTag(string tag) { return gameObject.tag == tag; }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        public Transform parent;
    }

    public class Collider : Component { }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class SkinnedMeshRenderer : Renderer { }

    public class Material : Object
    {
        public Shader shader;

        public Material(Shader shader) { this.shader = shader; }
    }

    public class Shader : Object
    {
        // "lalala" is the game's own shader, missing art here: a blank placeholder of that name
        static readonly Shader[] shaders = { new Shader { name = "Standard" }, new Shader { name = "lalala" } };

        public static Shader Find(string name) { return Array.Find(shaders, s => s.name == name); }
    }

    public class Sprite : Object { }

    public enum KeyCode { R, T, Q, Escape }

    public static class Input
    {
        internal static KeyCode? down;

        public static bool GetKeyDown(KeyCode key) { return down == key; }
    }

    public static class Application
    {
        public static bool isPlaying { get; internal set; }

        public static void Quit() { isPlaying = false; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class Image : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // the build's scenes by name, each made by the host
        internal static readonly Dictionary<string, Action> build = new Dictionary<string, Action>();

        public static void LoadScene(string sceneName)
        {
            GameObject.world.Clear();
            build[sceneName]();
        }
    }
}

// A stand-in for the Unity engine (see README.md): objects, components and the frame loop.
// There is no rendering, no editor and no assets; scenes are built in code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Gives just the name, while Unity's ToString adds the type in parentheses.
        /// </summary>
        public override string ToString() => name;

        /// <summary>Removes the object at the end of the frame in which t seconds have passed.</summary>
        public static void Destroy(Object obj, float t = 0f) => Engine.destroyAt[(GameObject)obj] = Engine.time + t;

        /// <summary>Copies the object with its tag, active state, scale and components' field values.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject can be copied here: Unity also takes a component and returns the
            // copy's matching component, but in this stub that cast throws.
            var source = (GameObject)(Object)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.SetActive(source.activeSelf);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (var component in source.components)
            {
                // Each component is copied field by field, so its references keep pointing where
                // the original's did, and no Awake is sent; Unity remaps references inside the
                // copy and calls Awake at once.
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return (T)(Object)copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        /// <summary>The new object joins the active scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => Engine.Active().FirstOrDefault(o => o.name == name);

        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Active().Where(o => o.tag == tag).ToArray();
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 forward
        {
            get => rotation.Rotate(Vector3.forward);
            set => rotation = Quaternion.LookRotation(value);
        }

        public Vector3 right => rotation.Rotate(Vector3.right);

        /// <summary>Moves along the transform's own axes.</summary>
        public void Translate(Vector3 translation) => position += rotation.Rotate(translation);
    }

    public static class Time
    {
        /// <summary>
        /// Every frame counts as exactly 0.02 seconds, unlike Unity, where deltaTime is the
        /// measured length of the last frame.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float fixedDeltaTime => 0.02f;
    }

    /// <summary>The engine's loop: each call of Frame runs one frame of the active scene.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<GameObject, double> destroyAt = new Dictionary<GameObject, double>();
        static readonly HashSet<Behaviour> started = new HashSet<Behaviour>();
        static int frames;

        internal static double time => frames * (double)Time.deltaTime;

        public static void Frame()
        {
            Input.NextFrame();
            Send("Start");
            Send("FixedUpdate");
            Physics.Step();
            var camera = Camera.main;
            if (camera != null && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out var hit))
            {
                Send(hit.transform.gameObject, "OnMouseOver");
            }
            Send("Update");
            frames++;
            foreach (var due in destroyAt.Where(d => d.Value <= time + 1e-4).ToList())
            {
                objects.Remove(due.Key);
                destroyAt.Remove(due.Key);
            }
        }

        internal static List<GameObject> Active() => objects.Where(o => o.activeSelf).ToList();

        internal static void Clear()
        {
            objects.Clear();
            destroyAt.Clear();
            started.Clear();
            Physics.contacts.Clear();
        }

        static void Send(string message)
        {
            foreach (var target in Active())
            {
                Send(target, message);
            }
        }

        /// <summary>Calls the method of that name, public or private, on each enabled behaviour of a live object.</summary>
        internal static void Send(GameObject target, string message, object argument = null)
        {
            foreach (var behaviour in target.components.OfType<Behaviour>().ToList())
            {
                if (!behaviour.enabled || !target.activeSelf || !objects.Contains(target)
                    || message == "Start" && !started.Add(behaviour))
                {
                    continue;
                }
                var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null,
                    method.GetParameters().Length == 0 ? null : new[] { argument }, null);
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// Only raises quitting and returns, whereas a built Unity player then shuts down.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}

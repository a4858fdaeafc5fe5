// A stand-in for the Unity engine (see README.md): materials, animation, scenes, UI, navigation and text,
// each keeping only the state that the scripts set and read.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material own;

        public Material sharedMaterial { get; set; }

        /// <summary>The renderer's own copy of sharedMaterial, made on first read.</summary>
        public Material material => own ??= new Material(sharedMaterial);
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material(Material source = null)
        {
            if (source != null)
            {
                colors = new Dictionary<string, Color>(source.colors);
            }
        }

        public void SetColor(string name, Color value) => colors[name] = value;

        public Color GetColor(string name) => colors.GetValueOrDefault(name);
    }

    /// <summary>Keeps its parameters; nothing is drawn, so Play changes nothing.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void Play(string stateName)
        {
        }

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>There are no build settings: a scene loaded by index has no name, one loaded by name the index -1.</summary>
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex) => Load(new Scene { buildIndex = sceneBuildIndex });

        public static void LoadScene(string sceneName) => Load(new Scene { name = sceneName, buildIndex = -1 });

        /// <summary>Removes every object of the old scene at once.</summary>
        static void Load(Scene scene)
        {
            Engine.Clear();
            active = scene;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction listeners;

        public void AddListener(UnityAction call) => listeners += call;

        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }

    /// <summary>Keeps value between 0 and maxValue.</summary>
    public class Slider : Behaviour
    {
        float current;

        public float maxValue { get; set; } = 1;

        public float value { get => current; set => current = Math.Clamp(value, 0, maxValue); }
    }
}

namespace UnityEngine.AI
{
    /// <summary>No navmesh: each physics step the agent goes straight toward destination, never past it.</summary>
    public class NavMeshAgent : Behaviour
    {
        Vector3? target;

        public float speed { get; set; } = 3.5f;
        public bool autoBraking { get; set; } = true;
        public bool pathPending => false;
        public float stoppingDistance { get; set; }

        public Vector3 destination { get => target ?? transform.position; set => target = value; }

        public float remainingDistance => Vector3.Distance(transform.position, destination);

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }

        internal void Step()
        {
            float step = speed * Time.fixedDeltaTime, left = remainingDistance;
            transform.position = left <= step ? destination
                : transform.position + (destination - transform.position) * (step / left);
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text { get; set; }
    }
}

// Stand-in for Unity's engine: objects, components, time, input and the frame loop that the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.transform.localScale = original.transform.localScale;
            foreach (var component in original.components)
            {
                // Only public instance fields are copied, and reference fields stay shared with
                // the original; Unity's Instantiate also copies private fields marked
                // SerializeField.
                var copy = clone.Add((Component)Activator.CreateInstance(component.GetType()));
                foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    field.SetValue(copy, field.GetValue(component));
            }
            return clone;
        }
    }

    public class GameObject : Object
    {
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour) Engine.added.Add(behaviour);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { Return = 13 }

    public static class Input
    {
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }

    // The host's side: example/ and tests/ run frames and press keys through it.
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> added = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<(IEnumerator routine, float resumeAt)> coroutines = new List<(IEnumerator, float)>();
        static float clock;

        public static void Press(KeyCode key) => Input.pressed.Add(key);

        public static void Frame(float deltaTime)
        {
            Time.time = clock;
            Time.deltaTime = deltaTime;
            clock += deltaTime;
            Input.down = Input.pressed;
            Input.pressed = new HashSet<KeyCode>();
            var fresh = added.ToArray();
            added.Clear();
            behaviours.AddRange(fresh);
            foreach (var behaviour in fresh) Call(behaviour, "Start");
            foreach (var behaviour in behaviours.ToArray()) Call(behaviour, "Update");
            foreach (var coroutine in coroutines.ToArray())
                if (Time.time >= coroutine.resumeAt)
                {
                    coroutines.Remove(coroutine);
                    Resume(coroutine.routine);
                }
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        /// <summary>
        /// Only parameterless methods are found and their results are dropped, so a Start written
        /// as an IEnumerator never runs its body here, unlike Unity, which runs it as a coroutine.
        /// </summary>
        static void Call(MonoBehaviour behaviour, string method) =>
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(behaviour, null);

        public static void Reset()
        {
            objects.Clear();
            added.Clear();
            behaviours.Clear();
            coroutines.Clear();
            Time.time = clock = 0;
            Input.down.Clear();
            Input.pressed.Clear();
            Screen.width = 800;
            Screen.height = 480;
        }
    }
}

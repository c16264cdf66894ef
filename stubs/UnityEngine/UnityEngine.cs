// Stand-in for Unity's engine (UnityEngine), written from what the game's scripts and the start call.
// It draws, plays and animates nothing: it holds the objects, their components and what the scripts set on them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // There is one scene here, so a kept object is only marked as kept.
        internal bool kept;

        public static void DontDestroyOnLoad(Object target)
        {
            target.kept = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => PlayerLoop.Invoke(this, methodName, time);

        public void StartCoroutine(System.Collections.IEnumerator routine) => PlayerLoop.StartCoroutine(this, routine);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes here, and OnEnable and OnDisable are not sent. A newly active
        /// script's Awake and Start wait for the next PlayerLoop.Frame, while Unity calls Awake and
        /// OnEnable during SetActive.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Awake waits for the next PlayerLoop.Frame here, while Unity calls it within AddComponent
        /// on an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    }

    public class Transform : Component
    {
        public Transform parent { get; set; }

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        public void Translate(Vector3 translation)
        {
            localPosition = localPosition + translation;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static class Time
    {
        public static float deltaTime => PlayerLoop.Step;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Out.WriteLine(message);

        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        // No store app here: the address is printed instead of opened.
        public static void OpenURL(string url) => Console.Out.WriteLine("OpenURL: " + url);
    }

    public class Animation : Component
    {
        // No animation system: the clip is only recorded as playing.
        internal string playing;

        public void Play(string animation)
        {
            playing = animation;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

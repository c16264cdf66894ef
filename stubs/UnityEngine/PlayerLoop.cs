// Stand-in for Unity's player loop: what the engine runs between frames, here driven by the start.
// Game time moves by a fixed step a frame, so a run repeats exactly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        public const float Step = 1f / 60f;

        // Every object of the scene, in the order it was made.
        public static readonly List<GameObject> objects = new List<GameObject>();

        static long frame, calls;
        static readonly PriorityQueue<(MonoBehaviour target, string method), (long due, long order)> invokes =
            new PriorityQueue<(MonoBehaviour, string), (long, long)>();
        static readonly List<(long due, MonoBehaviour owner, IEnumerator routine)> coroutines =
            new List<(long, MonoBehaviour, IEnumerator)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> messages = new Dictionary<(Type, string, int), MethodInfo>();

        public static IEnumerable<MonoBehaviour> Scripts => objects.SelectMany(o => o.components).OfType<MonoBehaviour>();

        // A new scene: the old objects and their pending calls are gone.
        public static void Clear()
        {
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            frame = 0;
        }

        public static void Frame()
        {
            frame++;
            var scripts = Scripts.ToList();
            foreach (var script in scripts.Where(s => !s.awoken && s.gameObject.activeInHierarchy))
            {
                script.awoken = true;
                Send(script, "Awake");
            }
            foreach (var script in scripts.Where(s => !s.started && s.gameObject.activeInHierarchy))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (var script in scripts.Where(s => s.started && s.gameObject.activeInHierarchy))
                Send(script, "Update");

            while (invokes.TryPeek(out var call, out var when) && when.due <= frame)
            {
                invokes.Dequeue();
                Send(call.target, call.method);
            }

            // A coroutine stops when its object leaves the hierarchy, as in Unity.
            coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
            foreach (var c in coroutines.Where(c => c.due <= frame).ToList())
            {
                coroutines.Remove(c);
                Resume(c.owner, c.routine);
            }
        }

        public static void Run(float seconds)
        {
            for (long n = Frames(seconds); n > 0; n--) Frame();
        }

        // OnApplicationPause, OnApplicationQuit and the like, to every script.
        public static void Send(string message, params object[] args)
        {
            foreach (var script in Scripts.ToList()) Send(script, message, args);
        }

        public static void Quit()
        {
            Send("OnApplicationQuit");
            PlayerPrefs.Save();
        }

        internal static void Invoke(MonoBehaviour target, string method, float seconds)
        {
            invokes.Enqueue((target, method), (frame + Frames(seconds), calls++));
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) => Resume(owner, routine);

        static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            var wait = routine.Current as WaitForSeconds;
            coroutines.Add((frame + Math.Max(1, Frames(wait?.seconds ?? 0f)), owner, routine));
        }

        static long Frames(float seconds) => (long)Math.Round(seconds / Step);

        // Unity calls its messages by name, whatever their access.
        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            var key = (script.GetType(), message, args.Length);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = script.GetType()
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
            method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}

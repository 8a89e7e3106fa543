// A plain stand-in for the Unity engine, its UI and the Unity Ads service, which cannot run here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class HideInInspector : Attribute { }
    public enum KeyCode { None, Escape }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public class Transform
    {
        public Vector3 position, eulerAngles;
        /// <summary>
        /// Angles add up without wrapping, unlike Unity, whose eulerAngles read back within 0 to
        /// 360 degrees.
        /// </summary>
        public void Rotate(Vector3 v) => eulerAngles = new Vector3(eulerAngles.x + v.x, eulerAngles.y + v.y, eulerAngles.z + v.z);
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        public readonly Transform transform = new();
        readonly List<Component> components = new();
        public GameObject(string name) => this.name = name;
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        // Calls the method on each script, public or private, as a coroutine when it returns IEnumerator.
        public void SendMessage(string method, object arg = null)
        {
            foreach (var c in components.OfType<MonoBehaviour>())
            {
                // Scripts without the method are skipped silently, unlike Unity's default, which
                // logs an error when no script receives the message.
                var m = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                var ps = m?.GetParameters();
                if (m?.Invoke(c, ps.Length == 0 ? null : new[] { arg ?? ps[0].DefaultValue }) is IEnumerator e) c.StartCoroutine(e);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        static readonly List<(IEnumerator routine, float at)> waiting = new();
        public void StartCoroutine(IEnumerator routine) => Run(routine);
        static void Run(IEnumerator routine)
        {
            if (routine.MoveNext()) waiting.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }
        // The engine's frame step: game time goes on by dt times Time.timeScale and due coroutines resume.
        public static void Step(float dt)
        {
            Time.time += dt * Time.timeScale;
            foreach (var w in waiting.ToArray())
                if (w.at <= Time.time) { waiting.Remove(w); Run(w.routine); }
        }
    }

    public class Collider : Component { }
    public class Rigidbody : Component { public bool isKinematic; }

    public class WaitForSeconds(float seconds) { public readonly float seconds = seconds; }

    public static class Random
    {
        static readonly System.Random random = new();
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time { public static float timeScale = 1, time; }

    public static class Input
    {
        public static KeyCode down;
        public static bool GetKeyDown(KeyCode key) => key == down;
    }

    public static class Application
    {
        public static string level;
        public static bool quit;
        /// <summary>
        /// This only records the name, and Game does the loading after the frame; Unity's LoadLevel
        /// loads the scene itself.
        /// </summary>
        public static void LoadLevel(string name) => level = name;
        public static void Quit() => quit = true;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new();
        /// <summary>
        /// Values live only in this dictionary while the process runs, unlike Unity, which saves
        /// PlayerPrefs between sessions.
        /// </summary>
        public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
    public class Button : Behaviour { public bool interactable = true; }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }
    public class ShowOptions { public Action<ShowResult> resultCallback; }

    public static class Advertisement
    {
        static bool initialized;
        // No ad is played: Show reports this result.
        public static ShowResult result = ShowResult.Finished;
        public static bool isSupported => true;
        public static void Initialize(string gameId, bool testMode) => initialized = true;
        public static bool isReady(string zone) => initialized;
        public static void Show(string zone, ShowOptions options) => options.resultCallback(result);
    }
}

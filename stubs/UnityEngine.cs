// Stand-in for the Unity engine's scripting API (namespace UnityEngine): only the members that the
// scripts in src/ call. It renders nothing and simulates no physics; it keeps the engine rules that
// the scripts rely on (activation through parents, Awake/Start/Update, coroutines, Invoke, Destroy
// at the end of the frame). Engine.cs beside it runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>The object, its children and their scripts are gone at the end of the frame.</summary>
        public static void Destroy(GameObject obj) => Engine.Destroy(obj);
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        /// <summary>Active only while it and every parent are active.</summary>
        public bool activeInHierarchy =>
            !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) Engine.EndInactiveCoroutines();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            Attach(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls that method, private ones too, on every script of this object.</summary>
        public void SendMessage(string methodName)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList()) Engine.Call(script, methodName);
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour script) Engine.Add(script);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Runs the body at once up to its first yield; the frame loop resumes it.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        /// <summary>Stops only that very enumerator.</summary>
        public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(r => r.Owner == this && r.Body == routine);

        /// <summary>
        /// Stops only the coroutines started by that name. No script starts one by name, so there is
        /// never one to stop.
        /// </summary>
        public void StopCoroutine(string methodName) { }

        /// <summary>Stops every coroutine of this script; a running one still finishes its step.</summary>
        public void StopAllCoroutines() => Engine.StopCoroutines(r => r.Owner == this);

        /// <summary>Calls that method of this script once, after that much scaled time.</summary>
        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
    }

    public sealed class Coroutine { }

    /// <summary>Waits scaled time (Time.timeScale).</summary>
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Waits real time, whatever Time.timeScale is.</summary>
    public sealed class WaitForSecondsRealtime
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.Euler(0, 0, 0);
        public Transform parent { get; private set; }

        /// <summary>The rotation applied to +z.</summary>
        public Vector3 forward => rotation.Apply(new Vector3(0, 0, 1));

        public void SetParent(Transform parent) { this.parent = parent; }

        /// <summary>Turns forward towards the target, keeping world up (no roll).</summary>
        public void LookAt(Transform target)
        {
            float dx = target.position.x - position.x, dy = target.position.y - position.y, dz = target.position.z - position.z;
            if (dx == 0 && dy == 0 && dz == 0) return;
            double deg = 180 / Math.PI;
            rotation = Quaternion.Euler((float)(Math.Atan2(-dy, Math.Sqrt(dx * dx + dz * dz)) * deg), (float)(Math.Atan2(dx, dz) * deg), 0);
        }

        /// <summary>Turns by these degrees about its own axes.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation.Times(Quaternion.Euler(xAngle, yAngle, zAngle));
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
    }

    public struct Quaternion
    {
        readonly double x, y, z, w;

        Quaternion(double x, double y, double z, double w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        /// <summary>Degrees, applied about z, then x, then y.</summary>
        public static Quaternion Euler(float x, float y, float z) => Axis(0, 1, 0, y).Times(Axis(1, 0, 0, x)).Times(Axis(0, 0, 1, z));

        static Quaternion Axis(double ax, double ay, double az, double degrees)
        {
            double half = degrees * Math.PI / 360, s = Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, Math.Cos(half));
        }

        internal Quaternion Times(Quaternion b) => new Quaternion(
            w * b.x + x * b.w + y * b.z - z * b.y,
            w * b.y - x * b.z + y * b.w + z * b.x,
            w * b.z + x * b.y - y * b.x + z * b.w,
            w * b.w - x * b.x - y * b.y - z * b.z);

        internal Vector3 Apply(Vector3 v)
        {
            var r = Times(new Quaternion(v.x, v.y, v.z, 0)).Times(new Quaternion(-x, -y, -z, w));
            return new Vector3((float)r.x, (float)r.y, (float)r.z);
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1f;

        /// <summary>The frame's real step times timeScale.</summary>
        public static float deltaTime { get; internal set; }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Application
    {
        /// <summary>Prints the address; opens nothing.</summary>
        public static void OpenURL(string url) => Console.WriteLine("open URL: " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Kept in memory for the run; 0 for a key never set.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, float> saved = new Dictionary<string, float>();

        public static float GetFloat(string key) => saved.TryGetValue(key, out var value) ? value : 0f;
        public static void SetFloat(string key, float value) { saved[key] = value; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }

    public class Image : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// At the end of the frame every object of the current scene is destroyed and the scene
        /// registered under that build index is built.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.LoadScene(sceneBuildIndex);
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    // Game_Manager imports this namespace of the engine's standard assets but uses nothing of it. A
    // namespace with no type is not seen from another assembly, so it holds the class it names.
    public static class CrossPlatformInputManager { }
}

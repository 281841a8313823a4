// Stand-in for the Unity engine's own part, which no script calls: the scenes of the build, each
// registered under its build index, and the frame loop, which runs in fixed real steps of 0.02 s.
// A host (the example, the tests) registers the scenes, loads one and runs frames; contacts and
// clicks come from the host through Run's eachFrame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>One frame's real step, in seconds.</summary>
        public const float Step = 0.02f;

        internal sealed class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Body;
            public bool Stopped;
            public object Wait;
            public double Until;
            public long Frame;
        }

        sealed class PendingCall { public MonoBehaviour Owner; public string Method; public double Due; }

        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<PendingCall> invokes = new List<PendingCall>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static int? sceneToLoad;
        static double scaledTime, realTime;
        static long frame;

        /// <summary>Registers what builds the scene under that build index.</summary>
        public static void RegisterScene(int buildIndex, Action build) { scenes[buildIndex] = build; }

        /// <summary>
        /// Runs frames for that many seconds of real time; eachFrame runs in each frame's physics
        /// and input step, after Awake and Start and before Update.
        /// </summary>
        public static void Run(float seconds, Action eachFrame = null)
        {
            for (int n = (int)Math.Round(seconds / Step); n > 0; n--) Frame(eachFrame);
        }

        static void Frame(Action eachFrame)
        {
            LoadPendingScene();
            frame++;
            realTime += Step;
            Time.deltaTime = Step * Time.timeScale;
            scaledTime += Time.deltaTime;
            foreach (var s in scripts.ToList())
                if (!s.awoken && s.gameObject.activeInHierarchy) { s.awoken = true; Call(s, "Awake"); }
            foreach (var s in scripts.ToList())
                if (s.awoken && !s.started && s.enabled && s.gameObject.activeInHierarchy) { s.started = true; Call(s, "Start"); }
            eachFrame?.Invoke();
            foreach (var s in scripts.ToList())
                if (s.started && s.enabled && s.gameObject.activeInHierarchy) Call(s, "Update");
            foreach (var r in routines.ToList())
            {
                if (r.Stopped || !r.Owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (Due(r)) Resume(r);
            }
            foreach (var call in invokes.Where(c => c.Due <= scaledTime + 1e-6).ToList())
            {
                invokes.Remove(call);
                Call(call.Owner, call.Method);
            }
            foreach (var obj in doomed.ToList()) Remove(o => o == obj || Under(o, obj));
            doomed.Clear();
            LoadPendingScene();
        }

        internal static void Add(GameObject obj) => objects.Add(obj);
        internal static void Add(MonoBehaviour script) => scripts.Add(script);
        internal static void Destroy(GameObject obj) => doomed.Add(obj);
        internal static void LoadScene(int buildIndex) { sceneToLoad = buildIndex; }

        static void LoadPendingScene()
        {
            if (sceneToLoad == null) return;
            int index = sceneToLoad.Value;
            sceneToLoad = null;
            Remove(o => true);
            invokes.Clear();
            if (!scenes.TryGetValue(index, out var build))
                throw new InvalidOperationException("Scene with build index " + index + " is not in the build");
            build();
        }

        static bool Under(GameObject obj, GameObject ancestor)
        {
            for (var t = obj.transform.parent; t != null; t = t.parent) if (t.gameObject == ancestor) return true;
            return false;
        }

        static void Remove(Func<GameObject, bool> which)
        {
            foreach (var obj in objects.Where(which).ToList())
            {
                obj.destroyed = true;
                objects.Remove(obj);
                scripts.RemoveAll(s => s.gameObject == obj);
                invokes.RemoveAll(c => c.Owner.gameObject == obj);
                StopCoroutines(r => r.Owner.gameObject == obj);
            }
        }

        /// <summary>Calls a method of the script by name, private ones too; none by that name, nothing.</summary>
        internal static void Call(MonoBehaviour script, string method)
        {
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, Type.EmptyTypes, null)?.Invoke(script, null);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { Owner = owner, Body = body };
            routines.Add(routine);
            Resume(routine);
            return new Coroutine();
        }

        static bool Due(Routine r) =>
            r.Wait is WaitForSeconds ? scaledTime >= r.Until - 1e-6
            : r.Wait is WaitForSecondsRealtime ? realTime >= r.Until - 1e-6
            : frame > r.Frame;

        static void Resume(Routine r)
        {
            if (!r.Body.MoveNext() || r.Stopped) { routines.Remove(r); return; }
            r.Wait = r.Body.Current;
            r.Frame = frame;
            if (r.Wait is WaitForSeconds w) r.Until = scaledTime + w.seconds;
            else if (r.Wait is WaitForSecondsRealtime rt) r.Until = realTime + rt.seconds;
        }

        internal static void StopCoroutines(Func<Routine, bool> which)
        {
            foreach (var r in routines.Where(which).ToList()) { r.Stopped = true; routines.Remove(r); }
        }

        /// <summary>A coroutine ends when its object stops being active in hierarchy.</summary>
        internal static void EndInactiveCoroutines() => StopCoroutines(r => !r.Owner.gameObject.activeInHierarchy);

        internal static void Invoke(MonoBehaviour owner, string method, float seconds) =>
            invokes.Add(new PendingCall { Owner = owner, Method = method, Due = scaledTime + seconds });
    }
}

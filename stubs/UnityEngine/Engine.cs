// A stand-in for the Unity engine, not the engine: time, input, coroutines, scenes and the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { Space }

    public static class Input
    {
        internal static HashSet<string> down = new HashSet<string>();
        internal static float horizontal, vertical;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(string name) => down.Contains(name);
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
        public static float GetAxisRaw(string axisName) => axisName == "Horizontal" ? horizontal : axisName == "Vertical" ? vertical : 0;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class Coroutine { }

    public class Collider2D : Behaviour { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    /// <summary>No renderer here: a screen point is its world point.</summary>
    public class Camera : Behaviour
    {
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = screenPoint - (Vector2)rect.position;
            return true;
        }
    }

    /// <summary>No animation: it keeps the names of the triggers set.</summary>
    public class Animator : Behaviour
    {
        public readonly SortedSet<string> triggers = new SortedSet<string>();

        public void SetTrigger(string name) => triggers.Add(name);
    }

    /// <summary>
    /// The stand-in's own, not Unity's: what the host uses to play the engine's part. It registers
    /// the scenes' builders, sets the input and runs the frames.
    /// </summary>
    public static class StandIn
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(string name, int index, Action build)> scenes = new List<(string, int, Action)>();
        static readonly HashSet<string> pressed = new HashSet<string>();
        static object pendingScene;
        static double time;
        static int frame;

        public static IReadOnlyList<GameObject> Objects => objects;

        public static void AddScene(string name, int buildIndex, Action build) => scenes.Add((name, buildIndex, build));
        public static bool HasScene(string name) => scenes.Any(s => s.name == name);

        /// <summary>Takes the object out of the scene, as a prefab that Instantiate copies.</summary>
        public static GameObject Prefab(GameObject original)
        {
            objects.Remove(original);
            return original;
        }

        public static void PressKey(string name) => pressed.Add(name);
        public static void SetAxes(float horizontal, float vertical) => (Input.horizontal, Input.vertical) = (horizontal, vertical);
        public static void SetMouse(Vector3 position) => Input.mousePosition = position;

        /// <summary>Clears every scene, the scene's objects, time and input.</summary>
        public static void Reset()
        {
            scenes.Clear();
            Clear();
            pressed.Clear();
            Input.down.Clear();
            SetAxes(0, 0);
            SetMouse(new Vector3(0, 0, 0));
            Time.timeScale = 1;
            pendingScene = null;
        }

        static void Clear()
        {
            foreach (var o in objects)
                Kill(o);
            objects.Clear();
            routines.Clear();
            doomed.Clear();
        }

        static void Kill(GameObject o)
        {
            o.destroyed = true;
            foreach (var c in o.GetComponents<Component>())
                c.destroyed = true;
        }

        internal static void RequestScene(object nameOrIndex) => pendingScene = nameOrIndex;

        /// <summary>Ends the scene's objects and builds the named one; a scene with no builder stays empty.</summary>
        public static void LoadScene(object nameOrIndex)
        {
            Clear();
            var scene = scenes.FirstOrDefault(s => s.name.Equals(nameOrIndex) || s.index.Equals(nameOrIndex));
            SceneManager.active = new Scene(scene.build == null ? nameOrIndex.ToString() : scene.name, scene.build == null ? -1 : scene.index);
            scene.build?.Invoke();
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            if (!owner.gameObject.activeInHierarchy)
                return null;
            var routine = new Routine { owner = owner, body = body };
            if (Step(routine))
                routines.Add(routine);
            return new Coroutine();
        }

        internal static void StopRoutines(MonoBehaviour owner) => routines.RemoveAll(r => r.owner == owner);

        static bool Step(Routine routine)
        {
            if (!routine.body.MoveNext())
                return false;
            routine.resumeAt = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            routine.frame = frame;
            return true;
        }

        static void Call(MonoBehaviour script, string method)
        {
            if (script.gameObject.activeInHierarchy && !script.destroyed)
                script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(script, null);
        }

        /// <summary>Calls Start on the scripts of active objects that have not started; returns all those scripts.</summary>
        static List<MonoBehaviour> StartDue()
        {
            var scripts = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            return scripts;
        }

        /// <summary>
        /// One frame: Start where it is due, FixedUpdate (not while time stands), Update, the
        /// coroutines, Start for what they made active, then what Destroy marked goes and a requested
        /// scene loads.
        /// </summary>
        public static void RunFrame()
        {
            frame++;
            Time.deltaTime = Time.timeScale / 60f;
            time += Time.deltaTime;
            Input.down = new HashSet<string>(pressed);
            pressed.Clear();

            var scripts = StartDue();
            if (Time.timeScale != 0)
                scripts.ForEach(s => Call(s, "FixedUpdate"));
            scripts.ForEach(s => Call(s, "Update"));

            foreach (var routine in routines.ToList())
            {
                bool alive = routine.owner && routine.owner.gameObject.activeInHierarchy;
                if (alive && (routine.frame == frame || time + 1e-6 < routine.resumeAt))
                    continue;
                if (!alive || !Step(routine))
                    routines.Remove(routine);
            }

            StartDue();
            foreach (var o in doomed.OfType<GameObject>())
            {
                objects.Remove(o);
                Kill(o);
            }
            doomed.Clear();
            Input.down.Clear();

            if (pendingScene != null)
            {
                var next = pendingScene;
                pendingScene = null;
                LoadScene(next);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; }
        public int buildIndex { get; }

        public Scene(string name, int buildIndex) { this.name = name; this.buildIndex = buildIndex; }
    }

    public static class SceneManager
    {
        internal static Scene active;

        public static Scene GetActiveScene() => active;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => StandIn.RequestScene(sceneName);
        public static void LoadScene(int sceneBuildIndex) => StandIn.RequestScene(sceneBuildIndex);
    }
}

namespace UnityEngine.Rendering
{
    /// <summary>The scripts only name this namespace; a namespace needs a type to exist.</summary>
    internal static class Unused { }
}

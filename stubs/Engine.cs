// Part of the Unity stand-in: the host's side of the engine. It keeps the live objects, runs one
// frame in Unity's lifecycle order, loads levels through the host's scene builder and keeps what
// OnGUI draws as text lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Game time a frame takes, in seconds.</summary>
        public const float FrameTime = 0.02f;

        /// <summary>Fills the scene of the level name after a load; set by the host.</summary>
        public static Action<string> SceneBuilder;

        public static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>What the last frame's OnGUI calls drew: kind, rect, then text or texture name.</summary>
        public static readonly List<string> guiLines = new List<string>();

        /// <summary>A click for the next frame, in GUI coordinates (origin top-left).</summary>
        public static Vector2? click;

        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static readonly List<Invoke> invokes = new List<Invoke>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static string pendingLevel;
        internal static double time;

        internal class Invoke
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float rate;
        }

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double due;
        }

        public static void Frame()
        {
            time += Time.deltaTime;
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            // At time scale 0, as in Unity, no fixed step runs and bodies stand still.
            if (Time.timeScale > 0)
            {
                Each("FixedUpdate");
                foreach (Rigidbody body in objects.SelectMany(o => o.components).OfType<Rigidbody>())
                    body.transform.position += body.velocity * Time.deltaTime;
            }
            Each("Update");
            invokes.RemoveAll(i => !objects.Contains(i.owner.gameObject));
            foreach (Invoke invoke in invokes.Where(i => i.due <= time + 1e-6).ToList())
            {
                invoke.due += invoke.rate;
                Call(invoke.owner, invoke.method);
            }
            routines.RemoveAll(r => !objects.Contains(r.owner.gameObject));
            foreach (Routine routine in routines.Where(r => r.due <= time + 1e-6).ToList())
            {
                routines.Remove(routine);
                Resume(routine);
            }
            Each("LateUpdate");
            guiLines.Clear();
            Each("OnGUI");
            click = null;
            Sweep();
            Input.touches = new Touch[0];
            Input.keys.Clear();
            Input.buttons.Clear();
            if (pendingLevel != null)
                Load(pendingLevel);
        }

        /// <summary>Loads the level now: every object not kept by DontDestroyOnLoad leaves, then the scene is built.</summary>
        public static void Load(string level)
        {
            pendingLevel = null;
            foreach (GameObject obj in objects.Where(o => !o.kept).ToList())
                Leave(obj);
            Application.loadedLevelName = level;
            SceneBuilder(level);
            Sweep();
            Console.WriteLine("Loaded scene " + level);
        }

        /// <summary>A live object by name, active or not, or null.</summary>
        public static GameObject Find(string name)
        {
            return objects.Find(o => o.name == name);
        }

        /// <summary>Delivers OnCollisionEnter with the other collider to the object's behaviours.</summary>
        public static void Collide(GameObject obj, Collider other)
        {
            foreach (MonoBehaviour behaviour in obj.components.OfType<MonoBehaviour>().ToList())
                Call(behaviour, "OnCollisionEnter", new Collision { collider = other });
        }

        internal static void Draw(string kind, Rect position, string text)
        {
            guiLines.Add(kind + " " + position + " " + text);
        }

        /// <summary>True, once, for the first button of the frame whose rect holds the click.</summary>
        internal static bool Clicked(Rect position)
        {
            if (click == null || !position.Contains(click.Value))
                return false;
            click = null;
            return true;
        }

        internal static void Resume(Routine routine)
        {
            if (!routine.steps.MoveNext())
                return;
            WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
            routine.due = time + (wait == null ? 0 : wait.seconds);
            routines.Add(routine);
        }

        /// <summary>Calls the method by name, whatever its access, if the behaviour's class has it.</summary>
        internal static void Call(MonoBehaviour behaviour, string method, params object[] args)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null)
                info.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, CultureInfo.InvariantCulture);
        }

        private static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.active).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        private static void Each(string method)
        {
            foreach (MonoBehaviour behaviour in Behaviours())
                Call(behaviour, method);
        }

        /// <summary>Objects passed to Destroy leave, as Unity does at the end of a frame or a load.</summary>
        private static void Sweep()
        {
            foreach (GameObject obj in destroyed)
                Leave(obj);
            destroyed.Clear();
        }

        private static void Leave(GameObject obj)
        {
            if (!objects.Remove(obj))
                return;
            foreach (MonoBehaviour behaviour in obj.components.OfType<MonoBehaviour>())
                Call(behaviour, "OnDisable");
        }
    }
}

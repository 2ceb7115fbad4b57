// Stand-in for the Unity engine (UnityEngine), which can't be had here. It holds only the members
// that the game's scripts, CarControl and the example call. Nothing is rendered: the frame loop is
// in Engine.cs, and GUI calls are kept there as text lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Takes the object out of the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // Only a GameObject can be passed here: a component fails the cast, while Unity's
            // Destroy removes just that component.
            Engine.destroyed.Add((GameObject) obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject) target).kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag;
        public bool active = true;
        public Transform transform = new Transform();
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public AudioSource audio
        {
            get { return (AudioSource) GetComponent(typeof(AudioSource)); }
        }

        /// <summary>As in Unity, a new behaviour gets Awake and then OnEnable at once.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                // Awake and OnEnable run even when the object is inactive, unlike Unity, which
                // waits until the object becomes active.
                Engine.Call(behaviour, "Awake");
                Engine.Call(behaviour, "OnEnable");
            }
            return component;
        }

        /// <summary>The first component whose class has this name.</summary>
        public Component GetComponent(string type)
        {
            return components.Find(c => c.GetType().Name == type);
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        /// <summary>The first live, active object with the tag, or null.</summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            // Any tag string is accepted, so an undefined tag gives null, unlike Unity, which
            // throws.
            return Engine.objects.Find(o => o.active && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Rigidbody rigidbody
        {
            get { return (Rigidbody) GetComponent(typeof(Rigidbody)); }
        }

        /// <summary>The active flag of the component's object.</summary>
        public bool active
        {
            get { return gameObject.active; }
            set { gameObject.active = value; }
        }

        public Component GetComponent(string type)
        {
            return gameObject.GetComponent(type);
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Calls the method by name after time seconds of game time, then every repeatRate.</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invoke { owner = this, method = methodName, due = Engine.time + time, rate = repeatRate });
        }

        /// <summary>Drops this behaviour's pending invokes of the method.</summary>
        public void CancelInvoke(string methodName)
        {
            Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
        }

        /// <summary>Runs the routine to its first yield now; Engine resumes it on later frames.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(new Engine.Routine { owner = this, steps = routine });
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

    /// <summary>Position, rotation and scale, with no parent.</summary>
    public class Transform
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        private Vector3 angles;

        /// <summary>Kept in [0, 360) on each axis, as Unity does.</summary>
        public Vector3 eulerAngles
        {
            get { return angles; }
            set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        public Vector3 localEulerAngles
        {
            get { return eulerAngles; }
            set { eulerAngles = value; }
        }

        private static float Wrap(float angle)
        {
            angle %= 360;
            return angle < 0 ? angle + 360 : angle;
        }

        /// <summary>Rotates a direction by the Euler angles in Unity's order: z, then x, then y.</summary>
        public Vector3 TransformDirection(Vector3 d)
        {
            double x = angles.x * Math.PI / 180, y = angles.y * Math.PI / 180, z = angles.z * Math.PI / 180;
            double x1 = d.x * Math.Cos(z) - d.y * Math.Sin(z), y1 = d.x * Math.Sin(z) + d.y * Math.Cos(z);
            double y2 = y1 * Math.Cos(x) - d.z * Math.Sin(x), z2 = y1 * Math.Sin(x) + d.z * Math.Cos(x);
            return new Vector3((float) (x1 * Math.Cos(y) + z2 * Math.Sin(y)), (float) y2, (float) (z2 * Math.Cos(y) - x1 * Math.Sin(y)));
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public float magnitude
        {
            get { return (float) Math.Sqrt(x * x + y * y + z * z); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString()
        {
            // Gives the four bare values, unlike Unity, which labels each one as x:, y:, width:
            // and height:.
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", x, y, width, height);
        }
    }

    /// <summary>Immediate-mode GUI: each call is kept as a text line; Button answers the frame's click.</summary>
    public static class GUI
    {
        public static GUISkin skin;

        public static void Box(Rect position, string text)
        {
            Engine.Draw("Box", position, text);
        }

        public static void Label(Rect position, string text)
        {
            Engine.Draw("Label", position, text);
        }

        public static void Label(Rect position, Texture image)
        {
            Engine.Draw("Label", position, image.name);
        }

        public static bool Button(Rect position, string text)
        {
            Engine.Draw("Button", position, text);
            return Engine.Clicked(position);
        }

        public static bool Button(Rect position, Texture image)
        {
            Engine.Draw("Button", position, image.name);
            return Engine.Clicked(position);
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
        {
            // Draws nothing and ignores scaleMode, alphaBlend and imageAspect; only the texture's
            // name is kept as a line.
            Engine.Draw("DrawTexture", position, image.name);
        }
    }

    public enum ScaleMode
    {
        StretchToFill
    }

    public class GUISkin : Object
    {
    }

    public class Texture : Object
    {
    }

    public class Camera : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
    }

    public class TextMesh : Component
    {
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collider collider;
    }

    /// <summary>Engine.Frame moves its object by velocity each frame.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        /// <summary>
        /// Never applied here, since Engine.Frame moves bodies only by velocity, whereas Unity
        /// turns the body by it.
        /// </summary>
        public Vector3 angularVelocity;
    }

    [Flags]
    public enum CollisionFlags
    {
        None = 0,
        Below = 4
    }

    /// <summary>Moves its object; the ground is the plane y = 0.</summary>
    public class CharacterController : Component
    {
        /// <summary>
        /// Stops only at the ground plane and meets no collider, unlike Unity's
        /// CharacterController.
        /// </summary>
        public CollisionFlags Move(Vector3 motion)
        {
            Vector3 to = transform.position + motion;
            CollisionFlags flags = CollisionFlags.None;
            if (to.y < 0)
            {
                to.y = 0;
                flags = CollisionFlags.Below;
            }
            transform.position = to;
            return flags;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored: AddComponent adds no required component, unlike Unity.
        /// </summary>
        public RequireComponent(Type requiredComponent)
        {
        }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Ended
    }

    public struct Touch
    {
        public int fingerId;
        public TouchPhase phase;
        public Vector2 position;
    }

    public enum KeyCode
    {
        Escape
    }

    /// <summary>The host sets touches, keys and buttons for one frame; acceleration and axes stay until changed.</summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 acceleration;
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static readonly HashSet<string> buttons = new HashSet<string>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static bool GetButton(string buttonName)
        {
            return buttons.Contains(buttonName);
        }

        public static float GetAxis(string axisName)
        {
            float value;
            axes.TryGetValue(axisName, out value);
            return value;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed size that code can overwrite, whereas Unity's width and height are read-only and
        /// follow the real screen.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>The level loads at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            Engine.pendingLevel = name;
        }

        public static void OpenURL(string url)
        {
            // Only prints the address and opens nothing, unlike Unity.
            Console.WriteLine("OpenURL " + url);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime
        {
            // Every frame lasts exactly FrameTime times timeScale, where Unity's deltaTime in
            // Update varies with the real frame time.
            get { return Engine.FrameTime * timeScale; }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

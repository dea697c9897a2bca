// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI); it is not the real product and
// rebuilds none of it: no rendering, physics, input or scene files. It holds only the members the
// game's scripts and the example call, and a small frame loop (Engine) that plays the host's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    /// <summary>The frame loop: scene builders by build index, Start/Update/LateUpdate, Invoke,
    /// Destroy at the frame's end, LoadLevel at the next frame.</summary>
    public static class Engine
    {
        public const float FrameSeconds = 0.02f;
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        internal static int? pendingLevel;
        internal static double clock;
        public static bool quit;

        public static void Register(int buildIndex, Action builder) => builders[buildIndex] = builder;

        public static void Frame()
        {
            if (pendingLevel is int level)
            {
                pendingLevel = null;
                foreach (var o in objects) o.destroyed = true;
                objects.Clear(); behaviours.Clear(); invokes.Clear(); doomed.Clear();
                Application.loadedLevel = level;
                builders[level]();
            }
            // Every frame is a fixed 0.02 s scaled by timeScale, whereas Unity measures the real
            // frame time.
            Time.deltaTime = FrameSeconds * Time.timeScale;
            foreach (var b in behaviours.ToArray())
                if (b && !b.started && b.gameObject.activeInHierarchy) { b.started = true; b.Call("Start"); }
            foreach (var name in new[] { "Update", "LateUpdate" })
                foreach (var b in behaviours.ToArray())
                    if (b && b.started && b.gameObject.activeInHierarchy) b.Call(name);
            clock += Time.deltaTime;
            // Due invokes run in the order they fall due; a small tolerance absorbs float steps.
            foreach (var i in invokes.Where(i => i.due <= clock + 1e-4).OrderBy(i => i.due).ToArray())
            {
                invokes.Remove(i);
                if (i.owner) i.owner.Call(i.method);
            }
            foreach (var o in doomed) o.destroyed = true;
            doomed.Clear();
            objects.RemoveAll(o => !o);
            behaviours.RemoveAll(b => !b);
            invokes.RemoveAll(i => !i.owner);
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameSeconds); n > 0 && !quit; n--) Frame();
        }
    }

    public class Object
    {
        internal bool destroyed;
        internal virtual bool Gone => destroyed;

        public static implicit operator bool(Object o) => o is not null && !o.Gone;

        public static void Destroy(Object o) => Engine.doomed.Add(o);

        public static T FindObjectOfType<T>() where T : Component =>
            Engine.objects.Where(g => g && g.activeInHierarchy).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal override bool Gone => destroyed || !gameObject;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.clock + time));

        // Calls a message method as Unity does, by name; an exception is logged and play goes on.
        internal void Call(string method, params object[] args)
        {
            var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { m?.Invoke(this, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
        }
    }

    public sealed class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();
        bool self = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        internal override bool Gone => destroyed || (transform.parent is not null && !transform.parent.gameObject);
        public bool activeSelf => self;
        public bool activeInHierarchy => self && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
        public bool active => activeInHierarchy;
        /// <summary>
        /// Only the flag changes; Unity would also call OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => self = value;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            // No Awake or OnEnable runs here; Unity calls Awake during AddComponent when the
            // object is active.
            if (c is MonoBehaviour b) Engine.behaviours.Add(b);
            return c;
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToArray()) b.Call(methodName, value);
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g && g.activeInHierarchy && g.name == name);

        /// <summary>
        /// A tag that is not defined simply finds nothing here, whereas Unity throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(g => g && g.activeInHierarchy && g.tag == tag);
    }

    /// <summary>Position and rotation are kept local to the parent; the world values follow it
    /// (the parent's scale is not applied).</summary>
    public class Transform : Component
    {
        /// <summary>
        /// Assigning the parent keeps the local values, so the world position moves with the new
        /// parent; Unity's parent setter keeps the world position instead.
        /// </summary>
        public Transform parent;
        Vector3 local;
        N.Quaternion localRotation = N.Quaternion.Identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => parent is null ? local : parent.position + parent.rotation * local;
            set => local = parent is null ? value : (Vector3)N.Vector3.Transform(value - parent.position, N.Quaternion.Inverse(parent.rotation.q));
        }

        public Quaternion rotation
        {
            get => new Quaternion(parent is null ? localRotation : parent.rotation.q * localRotation);
            set => localRotation = parent is null ? value.q : N.Quaternion.Inverse(parent.rotation.q) * value.q;
        }

        /// <summary>Unity's Euler angles (z, then x, then y), each in 0..360.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                N.Vector3 f = rotation * Vector3.forward, r = rotation * new Vector3(1, 0, 0), u = rotation * Vector3.up;
                return new Vector3(Degrees(MathF.Asin(Math.Clamp(-f.Y, -1, 1))), Degrees(MathF.Atan2(f.X, f.Z)), Degrees(MathF.Atan2(r.Y, u.Y)));
            }
        }

        static float Degrees(float radians) => ((radians * 180 / MathF.PI) % 360 + 360) % 360;

        public void LookAt(Transform target) => LookAt(target.position);

        public void LookAt(Vector3 worldPosition)
        {
            N.Vector3 d = worldPosition - position;
            if (d == N.Vector3.Zero) return;
            rotation = new Quaternion(N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(d.X, d.Z), MathF.Atan2(-d.Y, MathF.Sqrt(d.X * d.X + d.Z * d.Z)), 0));
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Turn(axis, angle);
            position = point + new Quaternion(turn) * (position - point);
            rotation = new Quaternion(turn * rotation.q);
        }

        /// <summary>Turns by angle degrees about axis in local space.</summary>
        public void Rotate(Vector3 axis, float angle) =>
            rotation = new Quaternion(rotation.q * Turn(axis, angle));

        static N.Quaternion Turn(Vector3 axis, float degrees) => N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), degrees * MathF.PI / 180);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
        public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a, b);
    }

    public struct Quaternion
    {
        internal N.Quaternion q;
        internal Quaternion(N.Quaternion q) { this.q = q; }

        /// <summary>Turns z degrees about z, then x about x, then y about y: Euler(0, 90, 0) turns
        /// forward to +x.</summary>
        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180));

        public static Vector3 operator *(Quaternion r, Vector3 v) => N.Vector3.Transform(v, r.q);
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

        /// <summary>Lerps the short way round, the change kept within -180..180 degrees.</summary>
        public static float LerpAngle(float a, float b, float t)
        {
            float change = ((b - a) % 360 + 360) % 360;
            return a + (change > 180 ? change - 360 : change) * Math.Clamp(t, 0, 1);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    /// <summary>Kept in memory for the run; an unset key reads 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    /// <summary>The player's log goes to standard error, away from the example's own output.</summary>
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static void LoadLevel(int index) => Engine.pendingLevel = index;
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
        public static void Quit() => Engine.quit = true;
    }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    public class Collider : Component
    {
        public Collider(GameObject owner) { gameObject = owner; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        float fill = 1;
        /// <summary>Kept in 0..1.</summary>
        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0, 1); }
    }
}

// A plain stand-in of the Unity engine: the members that the scripts and the example call, a frame loop, contacts and ray casts; what would show is printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// Only GameObjects can be destroyed here; Unity also accepts a single component, which
        /// here throws an invalid cast.
        /// </summary>
        public static void Destroy(Object o) => ((GameObject)o).dead = true;
        public static void DontDestroyOnLoad(Object o) => ((GameObject)o).kept = true;
        public static Object Instantiate(Object o, Vector3 p, Quaternion r)
        {
            var g = ((Component)o).gameObject;
            var c = new GameObject(g.name + "(Clone)", g.parts.Select(x => (Component)x.MemberwiseClone()).ToArray()) { tag = g.tag };
            c.transform.position = p;
            c.transform.rotation = r;
            return c.transform;
        }
    }

    public class GameObject : Object
    {
        public static List<GameObject> all = new();
        public string tag = "Untagged";
        public bool dead, kept;
        public List<Component> parts = new();
        public Transform transform;
        public GameObject(string n, params Component[] cs)
        {
            name = n;
            transform = new Transform { gameObject = this };
            foreach (var c in cs) { c.gameObject = this; parts.Add(c); }
            all.Add(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        /// <summary>
        /// The Transform is not in parts, so asking for typeof(Transform) gives null here, while
        /// Unity returns the transform.
        /// </summary>
        public Component GetComponent(Type t) => gameObject.parts.Find(t.IsInstanceOfType);
        public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
        public GUIText guiText => (GUIText)GetComponent(typeof(GUIText));
        public GUITexture guiTexture => (GUITexture)GetComponent(typeof(GUITexture));
        public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));
    }

    public class Behaviour : Component
    {
        public bool enabled = true, started;
        public void Send(string m, params object[] a) => GetType().GetMethod(m, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, a);
    }

    public class MonoBehaviour : Behaviour
    {
        public static List<(MonoBehaviour b, string m, float t)> invokes = new();
        public void Invoke(string m, float t) => invokes.Add((this, m, Time.time + t));
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = N.Quaternion.Identity;
        public Vector3 forward => N.Vector3.Transform(N.Vector3.UnitZ, rotation);
        public void Translate(Vector3 v) => position += (Vector3)N.Vector3.Transform(v, rotation);
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
        public void Rotate(float x, float y, float z) => rotation = (N.Quaternion)rotation * N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);
        public void LookAt(Transform t) => rotation = N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(default, (N.Vector3)position - t.position, N.Vector3.UnitY));
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new(0, 1, 0);
        public static Vector3 down => new(0, -1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
        public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
        public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Vector2 { }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static implicit operator N.Quaternion(Quaternion q) => new(q.x, q.y, q.z, q.w);
        public static implicit operator Quaternion(N.Quaternion q) => new() { x = q.X, y = q.Y, z = q.Z, w = q.W };
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new(1, 1, 1, 1);
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    /// <summary>
    /// The rectangle's values are discarded, so GUI placement has no effect.
    /// </summary>
    public struct Rect { public Rect(float x, float y, float w, float h) { } }
    public enum ScaleMode { StretchToFill }
    public class RequireComponent : Attribute { public RequireComponent(Type t) { } }
    public class Texture : Object { }
    public class AudioClip : Object { }
    public class Material : Object { public Color color; }
    public class Renderer : Behaviour { public Material material; }
    public class GUITexture : Behaviour { public Color color; }
    public class GUIText : Behaviour { public string text; public Material material = new(); }
    public class AudioSource : Behaviour { public void PlayOneShot(AudioClip c) => Console.WriteLine("sound " + c.name); }
    public class SphereCollider : Component { public float radius = 0.5f; }
    public class Rigidbody : Component { }
    public class Collision { public GameObject gameObject; }
    public struct Ray { public Vector3 origin, direction; }
    public struct RaycastHit { public Vector3 point, normal; }

    public class LineRenderer : Renderer
    {
        public Vector3[] points;
        public void SetVertexCount(int n) => points = new Vector3[n];
        /// <summary>
        /// Does nothing, unlike Unity, which sets the line's widths.
        /// </summary>
        public void SetWidth(float a, float b) { }
        public void SetPosition(int i, Vector3 v) => points[i] = v;
    }

    public class Camera : Behaviour
    {
        public static Camera main => (Camera)GameObject.all.Find(g => g.tag == "MainCamera")?.transform.GetComponent(typeof(Camera));
        //a pinhole camera with an 800 x 600 screen
        public Ray ScreenPointToRay(Vector3 p) => new() { origin = transform.position, direction = N.Vector3.Normalize(N.Vector3.Transform(new N.Vector3(p.x - 400, p.y - 300, 520), transform.rotation)) };
    }

    public static class Physics
    {
        static HashSet<(SphereCollider, SphereCollider)> touching = new();
        static List<SphereCollider> Colliders() => GameObject.all.SelectMany(g => g.parts.OfType<SphereCollider>()).ToList();

        public static bool Raycast(Ray r, out RaycastHit hit, float d)
        {
            hit = default;
            bool found = false;
            foreach (var c in Colliders())
            {
                var o = (N.Vector3)r.origin - c.transform.position;
                float b = N.Vector3.Dot(o, r.direction), k = o.LengthSquared() - c.radius * c.radius, t = -b - MathF.Sqrt(b * b - k);
                //a collider that holds the ray's start is not hit
                if (k > 0 && t >= 0 && t <= d)
                {
                    d = t;
                    found = true;
                    hit.point = r.origin + r.direction * t;
                    hit.normal = N.Vector3.Normalize((N.Vector3)hit.point - c.transform.position);
                }
            }
            return found;
        }

        //a contact needs a Rigidbody on one side, as in Unity
        public static void Contacts()
        {
            var cs = Colliders();
            var now = new HashSet<(SphereCollider, SphereCollider)>();
            foreach (var a in cs)
                foreach (var b in cs)
                    if (a != b && N.Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius && (a.GetComponent(typeof(Rigidbody)) ?? b.GetComponent(typeof(Rigidbody))) != null)
                    {
                        now.Add((a, b));
                        if (!touching.Contains((a, b)))
                            foreach (var s in a.gameObject.parts.OfType<Behaviour>()) s.Send("OnCollisionEnter", new Collision { gameObject = b.gameObject });
                    }
            touching = now;
        }
    }

    public static class Input
    {
        public static List<string> held = new(), last = new();
        public static Dictionary<string, float> axes = new();
        public static Vector3 mousePosition;
        public static bool GetButtonDown(string b) => held.Contains(b) && !last.Contains(b);
        public static bool GetKey(string k) => held.Contains(k);
        public static bool GetMouseButton(int n) => held.Contains("mouse" + n);
        public static float GetAxis(string a) => axes.GetValueOrDefault(a);
    }

    public static class Time
    {
        /// <summary>
        /// Every frame advances time by a fixed 0.1 s, while Unity measures each frame's real
        /// duration.
        /// </summary>
        public static float deltaTime = 0.1f, time, timeSinceLevelLoad;
    }

    public static class Screen
    {
        public static bool showCursor = true;
    }

    public static class Debug
    {
        public static void Log(object o) => Console.WriteLine(o);
    }

    public static class GUI
    {
        public static List<string> drawn = new();
        public static void DrawTexture(Rect r, Texture t, ScaleMode s, bool a, float f) => drawn.Add(t.name);
    }

    public static class Random
    {
        /// <summary>
        /// A fixed seed gives the same sequence on every run, unlike Unity's generator.
        /// </summary>
        static System.Random seeded = new(1);
        public static float Range(float a, float b) => a + (float)seeded.NextDouble() * (b - a);
        public static Quaternion rotation => N.Quaternion.Normalize(new(Range(-1, 1), Range(-1, 1), Range(-1, 1), Range(-1, 1)));
    }

    public static class Application
    {
        public static int loadedLevel, next = -1;
        public static bool quit;
        public static Action<int> build;
        public static void LoadLevel(int n) => next = n;
        public static void Quit() { Console.WriteLine("quit"); quit = true; }

        //one frame: Start and Main once, Update, due Invokes, contacts, OnGUI, then what was destroyed goes and a level loads
        public static void Frame()
        {
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;
            var bs = GameObject.all.SelectMany(g => g.parts).OfType<Behaviour>().ToList();
            foreach (var b in bs)
                if (!b.started) { b.started = true; b.Send("Start"); b.Send("Main"); }
            foreach (var b in bs)
                if (b.enabled) b.Send("Update");
            foreach (var i in MonoBehaviour.invokes.ToList())
                if (i.t <= Time.time) { MonoBehaviour.invokes.Remove(i); if (GameObject.all.Contains(i.b.gameObject)) i.b.Send(i.m); }
            Physics.Contacts();
            GUI.drawn.Clear();
            foreach (var b in bs)
                if (b.enabled) b.Send("OnGUI");
            GameObject.all.RemoveAll(g => g.dead);
            Input.last = Input.held;
            if (next < 0) return;
            GameObject.all.RemoveAll(g => !g.kept);
            loadedLevel = next;
            next = -1;
            Time.timeSinceLevelLoad = 0;
            Console.WriteLine("level " + loadedLevel);
            build(loadedLevel);
        }
    }
}

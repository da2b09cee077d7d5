// Stand-in for the Unity engine: the members called here, and its loop (Scene).
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class VectorNames
{
    extension(Vector3 v)
    {
        public static Vector3 zero => Vector3.Zero;
        public float x => v.X;
        public float y => v.Y;
        public float z => v.Z;
        public float magnitude => v.Length();
        public Vector3 normalized => v == Vector3.Zero ? v : Vector3.Normalize(v);
    }
}

public class SerializeField : Attribute;

public class Object
{
    internal bool gone;

    public static implicit operator bool(Object o) => o is not null && !o.gone;
    public static void Destroy(Object o) => Scene.doomed.Add(o);

    /// <summary>
    /// Components are shallow copies and Start runs at once, unlike Unity, which remaps references
    /// inside the copy and runs Start before the clone's first Update.
    /// </summary>
    public static GameObject Instantiate(GameObject g, Vector3 position, Quaternion rotation) => Scene.Enter(new GameObject(g.name, g.tag,
        [.. g.components.Skip(1).Select(c => (Component)c.MemberwiseClone())]) { transform = { position = position, rotation = rotation } });
}

public class GameObject : Object
{
    public string name, tag;
    public Transform transform;
    internal List<Component> components;

    public GameObject(string name, string tag, params Component[] parts)
    {
        (this.name, this.tag, components) = (name, tag, [transform = new(), .. parts]);
        components.ForEach(c => c.gameObject = this);
    }

    public static GameObject Find(string name) => Scene.objects.Find(g => g.name == name);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // Messages are private methods, found by name; a destroyed script gets none.
    internal void Send(string message, params object[] args) => components.OfType<MonoBehaviour>().Where(b => b).ToList()
        .ForEach(b => b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, args));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position, localScale = Vector3.One;
    public Quaternion rotation = Quaternion.Identity;
    public Vector3 up => Vector3.Transform(Vector3.UnitY, rotation);
    public Vector3 right => Vector3.Transform(Vector3.UnitX, rotation);
    public Vector3 forward => Vector3.Transform(Vector3.UnitZ, rotation);

    public void RotateAround(Vector3 point, Vector3 axis, float degrees)
    {
        var turn = Quaternion.CreateFromAxisAngle(axis, degrees * MathF.PI / 180);
        position = point + Vector3.Transform(position - point, turn);
        rotation = turn * rotation;
    }
}

public class MonoBehaviour : Component
{
    public void InvokeRepeating(string method, float time, float rate)
    {
        var next = Time.time + time;
        Scene.timers.Add(() =>
        {
            for (; Time.time >= next; next += rate)
            {
                gameObject.Send(method);
            }
        });
    }
}

public enum ForceMode
{
    Force, Acceleration, Impulse
}

public class Rigidbody : Component
{
    public Vector3 velocity;

    // Mass 1; a force acts over one physics step.
    public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) => velocity += mode == ForceMode.Impulse ? force : force * 0.02f;
}

// A sphere around its object.
public class Collider : Component
{
    public float radius;
    public bool isTrigger;
}

/// <summary>
/// A BoxCollider is the same sphere here, unlike Unity's box shape.
/// </summary>
public class BoxCollider : Collider;

public record Collision(GameObject gameObject);

public static class Physics
{
    public static void IgnoreCollision(Collider a, Collider b) => Scene.ignored.UnionWith([(a, b), (b, a)]);
}

public enum KeyCode
{
    LeftArrow, RightArrow, UpArrow, DownArrow, Q, E, F1, F2
}

public static class Input
{
    internal static HashSet<KeyCode> held = [], before = [];

    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => GetKey(key) && !before.Contains(key);
    /// <summary>
    /// Values jump straight to -1, 0 or 1 with no smoothing, and any name but "Horizontal" reads
    /// the up and down arrows instead of failing as in Unity.
    /// </summary>
    public static float GetAxis(string axis) => axis == "Horizontal" ? Axis(KeyCode.RightArrow) - Axis(KeyCode.LeftArrow) : Axis(KeyCode.UpArrow) - Axis(KeyCode.DownArrow);
    static float Axis(KeyCode key) => GetKey(key) ? 1 : 0;
}

public static class Time
{
    public static float timeScale = 1;
    /// <summary>
    /// Time moves 0.02 s per physics step, and Frame runs a step for each whole count below
    /// timeScale, so 0.5 runs like 1 and 0 freezes time.
    /// </summary>
    public static float time => Scene.steps * 0.02f;
}

public static class Random
{
    static System.Random random = new();

    public static float value => random.NextSingle();
    public static int Range(int min, int max) => random.Next(min, max);
    /// <summary>
    /// NextSingle is below 1, so max is never reached, unlike Unity's float Range, which includes
    /// max.
    /// </summary>
    public static float Range(float min, float max) => min + value * (max - min);
}

public static class Mathf
{
    public static float Abs(float f) => MathF.Abs(f);
    public static float Sqrt(float f) => MathF.Sqrt(f);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Scene
{
    public static List<GameObject> objects;
    internal static List<Action> timers;
    internal static HashSet<(Collider, Collider)> ignored = [];
    internal static HashSet<Object> doomed = [];
    internal static int steps;

    public static void Load(params GameObject[] scene)
    {
        (objects, timers, steps, Time.timeScale, Input.held) = ([], [], 0, 1, []);
        Array.ForEach(scene, g => Enter(g));
    }

    internal static GameObject Enter(GameObject g)
    {
        objects.Add(g);
        g.Send("Start");
        return g;
    }

    // Physics steps, invokes, Update, then what was destroyed goes.
    public static void Frame(IEnumerable<KeyCode> keys)
    {
        (Input.before, Input.held) = (Input.held, [.. keys]);
        for (int i = 0; i < Time.timeScale; i++, steps++)
        {
            objects.SelectMany(g => g.components.OfType<Rigidbody>()).ToList().ForEach(r => r.transform.position += r.velocity * 0.02f);
            var c = objects.Where(g => !doomed.Contains(g)).SelectMany(g => g.components.OfType<Collider>()).ToArray();
            foreach (var a in c)
            {
                foreach (var b in c.Where(b => Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius
                    && a.gameObject != b.gameObject && !ignored.Contains((a, b))))
                {
                    // Both trigger messages, and OnCollisionEnter below, come on every step the
                    // spheres overlap, unlike Unity, which sends Enter only on first contact.
                    if (a.isTrigger || b.isTrigger)
                    {
                        a.gameObject.Send("OnTriggerEnter", b);
                        a.gameObject.Send("OnTriggerStay", b);
                    }
                    else
                    {
                        a.gameObject.Send("OnCollisionEnter", new Collision(b.gameObject));
                    }
                }
            }
        }
        timers.ForEach(t => t());
        objects.ToList().ForEach(g => g.Send("Update"));
        foreach (var o in doomed)
        {
            (o as GameObject)?.Send("OnDestroy");
            objects.Remove(o as GameObject);
            o.gone = true;
        }
        doomed.Clear();
    }
}

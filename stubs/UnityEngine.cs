// A plain stand-in for the Unity engine, from the calls of src/Assets, with a frame loop of its own (Engine.Frame).
// No rendering and no sound output: an AudioSource only keeps its flags.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine;

public class SerializeField : Attribute { }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    public static bool operator ==(Vector3 a, Vector3 b) => Distance(a, b) < 1e-5f;
    public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        float distance = Distance(current, target);
        if (distance <= maxDistanceDelta) return target;
        float k = maxDistanceDelta / distance;
        return new Vector3(current.x + (target.x - current.x) * k, current.y + (target.y - current.y) * k, current.z + (target.z - current.z) * k);
    }
}

public class Object
{
    /// <summary>
    /// This only sets a flag at once, whereas Unity destroys the object after the current Update
    /// loop.
    /// </summary>
    public static void Destroy(GameObject obj) => obj.destroyed = true;
}

public class GameObject : Object
{
    public bool destroyed;
    public readonly Transform transform;
    internal readonly List<Component> components = new();
    /// <summary>
    /// The name is ignored here, whereas Unity keeps it as the object's name.
    /// </summary>
    public GameObject(string name)
    {
        Engine.objects.Add(this);
        transform = AddComponent<Transform>();
    }
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        // Awake and Start wait for the next Engine.Frame here, while Unity calls Awake during
        // AddComponent itself.
        if (component is MonoBehaviour behaviour) Engine.born.Add(behaviour);
        return component;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T GetComponentInParent<T>()
    {
        for (var t = transform; t != null; t = t.parent)
            if (t.GetComponent<T>() is T found) return found;
        return default;
    }
}

public class Transform : Component
{
    public Vector3 position;
    public Transform parent;
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
}

public class AudioSource : Component
{
    public bool mute, isPlaying;
    /// <summary>
    /// isPlaying stays true from here on, because nothing in this stub clears it, unlike a Unity
    /// clip that ends.
    /// </summary>
    public void Play() => isPlaying = true;
}

public class Collider2D : Component
{
    public float size = 1;
    internal bool Overlaps(Vector3 p, float otherSize) =>
        Math.Abs(p.x - transform.position.x) * 2 < size + otherSize && Math.Abs(p.y - transform.position.y) * 2 < size + otherSize;
}

public class Camera : Component
{
    public float pixelWidth = 1600, pixelHeight = 1000, pixelsPerUnit = 100;
    public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(transform.position.x + (p.x - pixelWidth / 2) / pixelsPerUnit,
        transform.position.y + (p.y - pixelHeight / 2) / pixelsPerUnit, transform.position.z + p.z);
}

public class WaitForSeconds
{
    public readonly float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public static class Input
{
    public static Vector3 mousePosition;
    public static bool leftButton;
    /// <summary>
    /// Only button 0 can read as pressed, whereas Unity also reports buttons 1 and 2.
    /// </summary>
    public static bool GetMouseButton(int button) => button == 0 && leftButton;
}

public static class Time
{
    public static float time;
    /// <summary>
    /// This is a fixed step, unlike Unity, where deltaTime varies from frame to frame.
    /// </summary>
    public static readonly float deltaTime = 1f / 32;
}

public static class Cursor
{
    public static bool visible = true;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Engine
{
    internal static readonly List<GameObject> objects = new();
    internal static readonly List<MonoBehaviour> born = new();
    static List<(MonoBehaviour owner, IEnumerator routine, float due)> coroutines = new();
    static readonly HashSet<(Collider2D, Collider2D)> touching = new();
    static bool pressed;

    public static void Reset()
    {
        objects.Clear();
        born.Clear();
        coroutines.Clear();
        touching.Clear();
        Time.time = 0;
        Input.mousePosition = default;
        Input.leftButton = pressed = false;
        Cursor.visible = true;
    }

    static List<T> Live<T>() => objects.Where(o => !o.destroyed).SelectMany(o => o.components).OfType<T>().ToList();

    static void Send(Component target, string message, params object[] args)
    {
        if (!target.gameObject.destroyed)
            target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
    }

    internal static void Resume(MonoBehaviour owner, IEnumerator routine)
    {
        if (routine.MoveNext())
            coroutines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
    }

    public static void Frame()
    {
        Time.time += Time.deltaTime;
        var awaking = born.ToList();
        born.Clear();
        awaking.ForEach(b => Send(b, "Awake"));
        awaking.ForEach(b => Send(b, "Start"));

        var colliders = Live<Collider2D>();
        for (int i = 0; i < colliders.Count; i++)
            for (int j = i + 1; j < colliders.Count; j++)
            {
                var (a, b) = (colliders[i], colliders[j]);
                if (!a.Overlaps(b.transform.position, b.size)) touching.Remove((a, b));
                else if (touching.Add((a, b)))
                {
                    a.gameObject.components.ForEach(c => Send(c, "OnTriggerEnter2D", b));
                    b.gameObject.components.ForEach(c => Send(c, "OnTriggerEnter2D", a));
                }
            }

        Live<MonoBehaviour>().ForEach(b => Send(b, "Update"));

        var camera = Live<Camera>().FirstOrDefault();
        if (pressed && !Input.leftButton && camera != null)
            foreach (var handler in Live<IPointerClickHandler>())
                if (((Component)handler).GetComponent<Collider2D>()?.Overlaps(camera.ScreenToWorldPoint(Input.mousePosition), 0) == true)
                    handler.OnPointerClick(new PointerEventData());
        pressed = Input.leftButton;

        var waiting = coroutines;
        coroutines = new();
        foreach (var c in waiting.Where(c => !c.owner.gameObject.destroyed))
            if (Time.time >= c.due) Resume(c.owner, c.routine);
            else coroutines.Add(c);

        Live<MonoBehaviour>().ForEach(b => Send(b, "LateUpdate"));
    }
}

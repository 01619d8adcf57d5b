/*
 * Replays mouse input from standard input against a fixed scene of a crosshair, two birds and a
 * patroller. For each line, Play sets the mouse state and runs engine frames for the given number
 * of seconds. Describe then prints positions, sound states and cursor visibility.
 */
using System;
using System.Globalization;
using UnityEngine;

// Lets float.Parse read a dot as the decimal point whatever the machine's locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
var scene = new Scene();
string line;
while ((line = Console.ReadLine()) != null)
{
    var v = Array.ConvertAll(line.Split(' ', StringSplitOptions.RemoveEmptyEntries), float.Parse);
    // A line needs at least four numbers, and only exactly 1 in the fourth means the button is
    // held.
    scene.Play(v[0], v[1], v[2], v[3] == 1);
    Console.WriteLine(scene.Describe());
}

public class Scene
{
    public readonly BIrd1Script Bird1;
    public readonly Bird2Script Bird2;
    public readonly Crosshair Crosshair;
    public readonly Patrollingscript Patroller;

    public Scene()
    {
        // Engine state is static, so a new Scene wipes the objects, coroutines and clock of any
        // earlier one.
        Engine.Reset();
        var camera = new GameObject("Main Camera").AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        var canvas = new GameObject("Canvas").AddComponent<CanvasScript>();
        canvas.uicamera = camera;
        Crosshair = Wired<Crosshair>(Collidable("Crosshair"));
        Crosshair.transform.parent = canvas.transform;
        Bird1 = Wired<BIrd1Script>(Collidable("Bird 1"));
        Bird1.Movespeed = 5;
        Bird2 = Wired<Bird2Script>(Collidable("Bird 2"));
        Bird2.Movespeed = 5;
        Patroller = Wired<Patrollingscript>(new GameObject("Patroller"));
    }

    static GameObject Collidable(string name)
    {
        var o = new GameObject(name);
        o.AddComponent<AudioSource>();
        o.AddComponent<Collider2D>();
        return o;
    }

    /// <summary>
    /// Every public Transform field of the script gets its own new GameObject, named after the
    /// field and placed at the origin.
    /// </summary>
    static T Wired<T>(GameObject o) where T : MonoBehaviour, new()
    {
        var script = o.AddComponent<T>();
        foreach (var field in typeof(T).GetFields())
            if (field.FieldType == typeof(Transform)) field.SetValue(script, new GameObject(field.Name).transform);
        return script;
    }

    public void Play(float seconds, float x, float y, bool button)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        Input.leftButton = button;
        // Frames advance time by 1/32 s, so the span rounds up: 0.1 s runs four frames and ends at
        // t=0.125.
        for (float end = Time.time + seconds; Time.time < end;) Engine.Frame();
    }

    static string At(Component c) => $"({c.transform.position.x:0.00}, {c.transform.position.y:0.00})";
    static string Bird(Component b) => b.gameObject.destroyed ? "gone" : At(b) + (b.GetComponent<AudioSource>().mute ? " muted" : " sounding");

    public string Describe() =>
        $"t={Time.time:0.00} crosshair {At(Crosshair)} gunshot {(Crosshair.GetComponent<AudioSource>().isPlaying ? "playing" : "silent")}" +
        $" | bird 1 {Bird(Bird1)} | bird 2 {Bird(Bird2)} | patroller {At(Patroller)} | cursor {(Cursor.visible ? "visible" : "hidden")}";
}

/*
 * Builds the example scene and runs it from standard input. LoadScene makes debris and satellite
 * objects that stay out of the scene and serve only as templates, handing them to scripts through
 * private fields set by reflection. Main treats each input line as one frame of held keys.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    // The scene, as Unity's scene file would hold it.
    public static void LoadScene()
    {
        // Kept out of Scene.Load, so Start never runs here and it neither moves nor collides; it
        // is only copied.
        var debree = new GameObject("Debree", "Debree", new Rigidbody(), new BoxCollider { radius = 5 }, new Collider { radius = 5, isTrigger = true }, new Debree());
        var sat = new GameObject("Satelite", "sat", new Rigidbody(), new BoxCollider { radius = 10 }, Serialized(new Satelite(), "debree", debree));
        Scene.Load(
            new GameObject("Earth", "Respawn", new Planet(), new Collider { radius = 250 }, new Collider { radius = 3000, isTrigger = true }) { transform = { localScale = new(500) } },
            new GameObject("Main Camera", "MainCamera", new CamraControler(), new TimeControler()) { transform = { position = new(0, 0, -5000) } },
            new GameObject("Spawner", "Untagged", Serialized(new Spawner(), "sat", sat)));
    }

    static T Serialized<T>(T script, string field, object value)
    {
        // Only non-public instance fields declared on T are found; an unknown name makes GetField
        // give null, so SetValue throws.
        typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
        return script;
    }

    public static int Count(string tag) => Scene.objects.Count(g => g.tag == tag);

    public static void Main()
    {
        LoadScene();
        for (int frame = 1; Console.ReadLine() is string line; frame++)
        {
            // A word that is not a KeyCode name makes Enum.Parse throw.
            Scene.Frame(line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<KeyCode>));
            if (frame % 50 == 0)
            {
                Console.WriteLine($"t={Time.time:0.##}s timeScale={Time.timeScale} satellites={Count("sat")} debree={Count("Debree")} camera={GameObject.Find("Main Camera").transform.position}");
            }
        }
    }
}

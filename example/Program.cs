// Plays the engine: builds the scene, sends Start once and Update each frame.
using System.Linq;
using UnityEngine;

class Program
{
    /// <summary>
    /// Builds the spawner with its Rigidbody and the generator as components, gives the generator
    /// bare placeholder objects and prefabs, and sends Start once before any frame.
    /// </summary>
    public static objectGenerator Scene()
    {
        var spawner = new GameObject { name = "spawner" };
        var generator = new objectGenerator
        {
            gameObject = spawner,
            gp = new GameObject(), barrierGenerator = new GameObject(), roadGenerator = new GameObject(), terrainPos = new GameObject(),
            trafficCars = new[] { Prefab("car", 0.5f), Prefab("truck", 1.5f) },
            linePos = new float[] { -3, 0, 3 },
            barrier = Prefab("barrier"),
            roads = Prefab("road"),
            terrains = new[] { Prefab("hills"), Prefab("trees") }
        };
        // The Rigidbody must be in this list, because Frame reads its velocity through
        // GetComponent, and that method searches only this list.
        spawner.components.AddRange(new Component[] { new Rigidbody { gameObject = spawner }, generator });
        generator.SendMessage("Start");
        return generator;
    }

    /// <summary>
    /// A prefab is only a name and a height; the test checks each car clone against its prefab's
    /// height of 0.5 or 1.5.
    /// </summary>
    static GameObject Prefab(string name, float y = 0) => new GameObject { name = name, transform = { position = new Vector3(0, y, 0) } };

    // One frame of 0.1 s; the player's script is not in this project.
    public static void Frame(objectGenerator generator)
    {
        // The player moves 3 along z each frame, which is 30 per second, before Update reads it.
        generator.gp.transform.position = new Vector3(0, 0, generator.gp.transform.position.z + 3);
        generator.SendMessage("Update");
        var spawner = generator.transform.position;
        // Stands in for physics with one 0.1 s step, so a velocity.z of 20 moves the spawner 2
        // along z.
        generator.transform.position = new Vector3(spawner.x, spawner.y, spawner.z + generator.GetComponent<Rigidbody>().velocity.z * 0.1f);
    }

    static void Main()
    {
        var generator = Scene();
        for (int frame = 0; frame < 30; frame++)
        {
            Frame(generator);
        }
        foreach (var shown in UnityEngine.Object.spawned.Append(generator.gameObject))
        {
            System.Console.WriteLine(shown.name + " " + shown.transform.position);
        }
    }
}

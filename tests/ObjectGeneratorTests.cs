/*
 * Runs the example scene for twenty frames, clearing the spawner's velocity before each one, then
 * checks the z of each kind of clone, the lanes and heights of car clones, and where the spawner
 * ended.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ObjectGeneratorTests
{
    [Fact]
    public void UpdateSpawnsEachPieceAtItsStepAndDrivesTheSpawner()
    {
        // The spawned list is static, so clones from an earlier run would enter these counts.
        UnityEngine.Object.spawned.Clear();
        var generator = Program.Scene();
        for (int frame = 0; frame < 20; frame++)
        {
            // As a collision would; Update must set it again.
            generator.GetComponent<Rigidbody>().velocity = default;
            Program.Frame(generator);
        }
        // The stub's clones carry only a name and a position, so a clone is matched to its prefab
        // by name.
        Vector3[] At(params GameObject[] prefabs) => UnityEngine.Object.spawned.Where(o => prefabs.Any(p => p.name + "(Clone)" == o.name)).Select(o => o.transform.position).ToArray();
        string Z(params GameObject[] prefabs) => string.Join(" ", At(prefabs).Select(p => p.z));
        Assert.Equal("35 70", Z(generator.barrier));
        Assert.Equal("40 80", Z(generator.roads));
        Assert.Equal("40 80", Z(generator.terrains));
        Assert.Equal("20 49 79", Z(generator.trafficCars));
        // The x of each car clone must be one of the lane positions, and its y must equal its own
        // prefab's y.
        Assert.All(generator.trafficCars, car => Assert.All(At(car), p => Assert.Equal((true, car.transform.position.y), (generator.linePos.Contains(p.x), p.y))));
        Assert.Equal(80, generator.transform.position.z);
    }
}

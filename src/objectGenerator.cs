/*
 * Moves this object forward along z every frame and keeps four spawn points ahead of gp's z:
 * traffic (this object itself), barriers, terrain and road. Each point whose z falls behind gp
 * advances by a fixed step of 20, 35, 40 or 40 and instantiates a prefab there. A point advances
 * at most once per frame, so one far behind catches up over several frames.
 */
using UnityEngine;

public class objectGenerator : MonoBehaviour
{
    Rigidbody rb;
    public GameObject gp;
    public GameObject dp;
    public GameObject road;
    public GameObject barrier;
    public GameObject barrierGenerator;
    public GameObject roadGenerator;
    public GameObject trafficGenerator;
    public GameObject roads;
    public GameObject[] trafficCars;
    public float[] linePos;
    public float trafficStartPos;
    public int trafficCarID;
    public GameObject[] terrains;
    public GameObject terrainPos;


    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    void Update()
    {
        // Overwritten every frame with 10 units per second along z; rb must already be set by
        // Start.
        rb.velocity = new Vector3(0, 0, 10);
        if (this.transform.position.z < gp.transform.position.z)
        {
            trafficCarID = Random.Range(0, trafficCars.Length);
            // Uses a random lane x from linePos and the chosen prefab's y; for example, z 100 with
            // gp at 105 becomes 120, ahead of gp.
            this.transform.position = new Vector3(linePos[Random.Range(0, linePos.Length)], trafficCars[trafficCarID].transform.position.y, this.transform.position.z + 20);
            Instantiate(trafficCars[trafficCarID], this.transform.position, trafficCars[trafficCarID].transform.rotation);
        }
        if (barrierGenerator.transform.position.z < gp.transform.position.z)
        {
            barrierGenerator.transform.position = new Vector3(barrierGenerator.transform.position.x, barrierGenerator.transform.position.y, barrierGenerator.transform.position.z + 35);
            Instantiate(barrier, barrierGenerator.transform.position, barrierGenerator.transform.rotation);
        }
        if (terrainPos.transform.position.z < gp.transform.position.z)
        {
            terrainPos.transform.position = new Vector3(terrainPos.transform.position.x, terrainPos.transform.position.y, terrainPos.transform.position.z + 40);
            // Picks a random terrain prefab for each 40-unit step.
            Instantiate(terrains[Random.Range(0, terrains.Length)], terrainPos.transform.position, terrainPos.transform.rotation);
        }
        if (roadGenerator.transform.position.z < gp.transform.position.z)
        {
            roadGenerator.transform.position = new Vector3(roadGenerator.transform.position.x, roadGenerator.transform.position.y, roadGenerator.transform.position.z + 40);
            // Places the same roads prefab each time.
            Instantiate(roads, roadGenerator.transform.position, roadGenerator.transform.rotation);
        }
    }
}

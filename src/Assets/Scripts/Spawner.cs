/*
 * Starts spawning satellites after two seconds, spawnrate times per second, each on the z axis at
 * a random height from 1000 to 2000. It removes this component once more than 600 have been
 * spawned, since the list also keeps entries for destroyed satellites.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
public class Spawner : MonoBehaviour
{
    [SerializeField]
    GameObject sat;
    public float spawnrate = 1;
    private float minhight = 1000, maxHight = 2000;
    List<GameObject> sats = new List<GameObject>();
    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("spawn", 2, 1/spawnrate);
    }
    private void Update()
    {
        if (sats.Count > 600)
        {
            Destroy(this);
        }
    }
    void spawn()
    {
        if(sats.Count<1000)
        {
            float z = UnityEngine.Random.Range(minhight, maxHight);
            sats.Add(Instantiate(sat, new Vector3(0, 0, z), new Quaternion()));
        }
    }
}

/*
 * Spawns six prefabs on repeating timers at this object's position, each turned 180 degrees about
 * the world Y axis. Start registers the timers by method name, and each CreatePrefab call then
 * makes one copy.
 */
using UnityEngine;

public class SelfPositionFlippedSpawner : MonoBehaviour {

    public GameObject prefab1;
    public GameObject prefab2;
    public GameObject prefab3;
    public GameObject prefab4;
    public GameObject prefab5;
    public GameObject prefab6;

	// Use this for initialization
	void Start () {
        // Delays and intervals both step by 3 seconds per prefab, so prefab3 appears at 8, 36 and
        // 64 s, and prefab6 at 17, 54 and 91 s.
        InvokeRepeating("CreatePrefab1", 2f, 22f);
        InvokeRepeating("CreatePrefab2", 5f, 25f);
        InvokeRepeating("CreatePrefab3", 8f, 28f);
        InvokeRepeating("CreatePrefab4", 11f, 31f);
        InvokeRepeating("CreatePrefab5", 14f, 34f);
        InvokeRepeating("CreatePrefab6", 17f, 37f);
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void CreatePrefab1()
    {
        Instantiate(prefab1, gameObject .transform.position, Quaternion.Euler(0, 180, 0));
    }
    void CreatePrefab2()
    {
        Instantiate(prefab2, gameObject.transform.position, Quaternion.Euler(0,180,0));
    }
    void CreatePrefab3()
    {
        Instantiate(prefab3, gameObject.transform.position, Quaternion.Euler(0, 180, 0));
    }
    void CreatePrefab4()
    {
        Instantiate(prefab4, gameObject.transform.position, Quaternion.Euler(0, 180, 0));
    }
    void CreatePrefab5()
    {
        Instantiate(prefab5, gameObject.transform.position, Quaternion.Euler(0, 180, 0));
    }
    void CreatePrefab6()
    {
        // The rotation is a fixed world rotation and is not added to the spawner's own rotation,
        // so turning the spawner doesn't change how the copies face.
        Instantiate(prefab6, gameObject.transform.position, Quaternion.Euler(0, 180, 0));
    }
}

/*
 * Spawns five prefabs on repeating timers at this object's position with no rotation. Start
 * schedules each timer once, and every tick runs one CreatePrefab method.
 */
using UnityEngine;

public class StaggeredPrefabSpawner : MonoBehaviour {
    public GameObject prefab1;
    public GameObject prefab2;
    public GameObject prefab3;
    public GameObject prefab4;
    public GameObject prefab5;
    // Use this for initialization
    void Start()
    {

        // The interval is the delay plus 20 for the first three prefabs and the delay plus 21 for
        // the last two. For example, prefab4 comes at 10, 41 and 72 s.
        InvokeRepeating("CreatePrefab1", 5f, 25f);
        InvokeRepeating("CreatePrefab2", 7f, 27f);
        InvokeRepeating("CreatePrefab3", 9f, 29f);
        InvokeRepeating("CreatePrefab4", 10f, 31f);
        InvokeRepeating("CreatePrefab5", 12f, 33f);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void CreatePrefab1()
    {
        Instantiate(prefab1, gameObject.transform.position, Quaternion.Euler(0, 0, 0));
    }
    void CreatePrefab2()
    {
        Instantiate(prefab2, gameObject.transform.position, Quaternion.Euler(0, 0, 0));
    }
    void CreatePrefab3()
    {
        Instantiate(prefab3, gameObject.transform.position, Quaternion.Euler(0, 0, 0));
    }
    void CreatePrefab4()
    {
        Instantiate(prefab4, gameObject.transform.position, Quaternion.Euler(0, 0, 0));
    }
    void CreatePrefab5()
    {
        // The timers stop when this object is destroyed, but copies that were already made stay.
        Instantiate(prefab5, gameObject.transform.position, Quaternion.Euler(0, 0, 0));
    }
}

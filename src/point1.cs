/*
 * Spawns seven prefabs on staggered repeating timers, all at one fixed world point and turned 90
 * degrees about Y, whatever this object's own position. Start sets the timers up, and each
 * CreatePrefab method then instantiates its own prefab.
 */
using UnityEngine;

public class point1 : MonoBehaviour {

    public GameObject prefab1;
    public GameObject prefab2;
    public GameObject prefab3;
    public GameObject prefab4;
    public GameObject prefab5;
    public GameObject prefab6;
    public GameObject prefab7;
	// Use this for initialization
	void Start () {
        // Delays and intervals both grow by 2 seconds per prefab, so prefab7 appears at 14, 48 and
        // 82 s. Each name string must match a method below exactly.
        InvokeRepeating("CreatePrefab1", 2f, 22f);
        InvokeRepeating("CreatePrefab2", 4f, 24f);
        InvokeRepeating("CreatePrefab3", 6f, 26f);
        InvokeRepeating("CreatePrefab4", 8f, 28f);
        InvokeRepeating("CreatePrefab5", 10f, 30f);
        InvokeRepeating("CreatePrefab6", 12f, 32f);
        InvokeRepeating("CreatePrefab7", 14f, 34f);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void CreatePrefab1()
    {
        Instantiate(prefab1, new Vector3(214.14f, 5, 4485f), Quaternion.Euler(0, 90, 0));
    }
    void CreatePrefab2()
    {
        Instantiate(prefab2, new Vector3(214.14f, 5, 4485f), Quaternion.Euler(0,90,0));
    }
    void CreatePrefab3()
    {
        Instantiate(prefab3, new Vector3(214.14f, 5, 4485f), Quaternion.Euler(0, 90, 0));
    }
    void CreatePrefab4()
    {
        Instantiate(prefab4, new Vector3(214.14f, 5, 4485f), Quaternion.Euler(0, 90, 0));
    }
    void CreatePrefab5()
    {
        Instantiate(prefab5, new Vector3(214.14f, 5, 4485f), Quaternion.Euler(0, 90, 0));
    }
    void CreatePrefab6()
    {
        Instantiate(prefab6, new Vector3(214.14f, 5, 4485f), Quaternion.Euler(0, 90, 0));
    }
    void CreatePrefab7()
    {
        // Copies are created without a parent, so they sit at the scene root.
        Instantiate(prefab7, new Vector3(214.14f, 5, 4485f), Quaternion.Euler(0, 90, 0));
    }
}

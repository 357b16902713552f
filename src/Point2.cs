/*
 * Spawns six prefabs on staggered repeating timers, all at one fixed world point and turned 90
 * degrees about the Y axis, whatever this object's own position. Start sets up every timer, and
 * each timer then calls its own CreatePrefab method.
 */
using UnityEngine;

public class Point2 : MonoBehaviour {
    public GameObject prefab1;
    public GameObject prefab2;
    public GameObject prefab3;
    public GameObject prefab4;
    public GameObject prefab5;
    public GameObject prefab6;

	// Use this for initialization
	void Start () {
        // Delays and intervals both rise by 2 seconds per prefab, so the spawns drift apart over
        // time: prefab1 comes at 2, 24 and 46 s, and prefab2 at 4, 28 and 52 s.
        InvokeRepeating ("CreatePrefab1", 2f, 22f);
        InvokeRepeating ("CreatePrefab2", 4f, 24f);
        InvokeRepeating ("CreatePrefab3", 6f, 26f);
        InvokeRepeating ("CreatePrefab4", 8f, 28f);
        InvokeRepeating ("CreatePrefab5", 10f, 30f);
        InvokeRepeating ("CreatePrefab6", 12f, 32f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void CreatePrefab1()
    {
        Instantiate(prefab1, new Vector3 (28.9f , 5 , 4419f),Quaternion.Euler( 0, 90 , 0));
    }
    void CreatePrefab2()
    {
        Instantiate(prefab2, new Vector3(28.9f, 5, 4419f), Quaternion.Euler(0, 90, 0));
    }
    void CreatePrefab3()
    {
        Instantiate(prefab3, new Vector3(28.9f, 5, 4419f), Quaternion.Euler(0, 90, 0));
    }
    void CreatePrefab4()
    {
        Instantiate(prefab4, new Vector3(28.9f, 5, 4419f), Quaternion.Euler(0, 90, 0));
    }
    void CreatePrefab5()
    {
        Instantiate(prefab5, new Vector3(28.9f, 5, 4419f), Quaternion.Euler(0, 90, 0));
    }
    void CreatePrefab6()
    {
        // If a prefab field is left unassigned, Instantiate throws each time its timer fires.
        Instantiate(prefab6, new Vector3(28.9f, 5, 4419f), Quaternion.Euler(0, 90, 0));
    }
}

/*
 * Spawns five prefabs, each on its own repeating timer, at this object's current position with no
 * rotation. Start schedules every timer once, and each tick runs one CreatePrefab method, which
 * makes one copy.
 */
using UnityEngine;

public class DelayedPrefabSpawner : MonoBehaviour {
    public GameObject prefab1;
    public GameObject prefab2;
    public GameObject prefab3;
    public GameObject prefab4;
    public GameObject prefab5;
	// Use this for initialization
	void Start () {
        // The first call comes after the delay and then repeats every interval, so prefab1 appears
        // at 3, 26 and 49 seconds. Each name string must match a method below exactly.
        InvokeRepeating("CreatePrefab1", 3f, 23f);
        InvokeRepeating("CreatePrefab2", 7f, 27f);
        InvokeRepeating("CreatePrefab3", 11f, 31f);
        InvokeRepeating("CreatePrefab4", 15f, 35f);
        InvokeRepeating("CreatePrefab5", 19f, 39f);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void CreatePrefab1()
    {
        // The position is read on each call, so moving the spawner moves later copies. Euler(0, 0,
        // 0) is the identity rotation.
        Instantiate(prefab1, gameObject .transform.position, Quaternion.Euler(0, 0, 0));
    }
    void CreatePrefab2()
    {
        Instantiate(prefab2, gameObject.transform.position, Quaternion.Euler(0, 0, 0));
    }
    void CreatePrefab3()
    {
        Instantiate(prefab3, gameObject.transform.position, Quaternion.Euler(0,0, 0));
    }
    void CreatePrefab4()
    {
        Instantiate(prefab4, gameObject.transform.position, Quaternion.Euler(0, 0, 0));
    }
    void CreatePrefab5()
    {
        Instantiate(prefab5, gameObject.transform.position, Quaternion.Euler(0, 0, 0));
    }
}

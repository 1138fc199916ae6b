/*
 * Object pool. Start fills the pool with pooledAmount inactive copies of random platforms from the
 * container, parented under _parent. Spawn reuses the first inactive copy at the given position
 * and rotation. The static toggle j flips SpawnAtSpawnPoint.i between 1 and 0 on alternate calls.
 */
using System.Collections.Generic;
using UnityEngine;

// Object pooling script so we dont spawn things
public class Spawner : MonoBehaviour
{
    public PlatformContainer container;
    public Transform _parent; // for organisation
    public int pooledAmount = 5;
    [SerializeField]
    List<GameObject> prefabs = new List<GameObject>(); // prefabs pool
    int rnd;
     GameObject obj;
    SpawnAtSpawnPoint spawnAtSpawnPoint;
    

    void Awake()
    {
    }
    void Start() 
    {
      spawnAtSpawnPoint = FindObjectOfType<SpawnAtSpawnPoint>();

       for (int i = 0; i < pooledAmount; i++)
       {
            // Integer Random.Range excludes the upper bound, so any index from 0 to Length-1 can
            // be chosen.
            if (container)
                obj = Instantiate(container.platform[Random.Range(0, container.platform.Length)]);

            obj.SetActive(false);
            prefabs.Add(obj);
            prefabs[i].transform.parent = _parent;
       }
    }
    // Spawn an object
    public void Spawn(Vector3 myPos, Quaternion myRot)
    {

        for (int i = 0; i < prefabs.Count; i++)
        {
             Random.Range(0, prefabs.Count);

            // The first inactive copy wins. If every copy is active, nothing spawns, so at most
            // pooledAmount platforms show at once.
            if (!prefabs[i].activeInHierarchy)
            {

                prefabs[i].transform.position = myPos;
                prefabs[i].transform.rotation = myRot;
                prefabs[i].SetActive(true);
                
                return;
            }
        
        }

    }
    static public int j = 0;
    static public void IncrementDecrement() {
        // j at 0 sets i to 1 and j at 1 sets i to 0. j flips on its own, apart from the flips
        // SpawnAtSpawnPoint makes to i.
        switch (j) {
            case 0:
            SpawnAtSpawnPoint.i = 1;
            j++;
            Debug.Log("case 0 : "+SpawnAtSpawnPoint.i);
            break;
            case 1:
            SpawnAtSpawnPoint.i = 0;
            Debug.Log("case 1: "+SpawnAtSpawnPoint.i);
            j--;
            break;
        }
    }
}

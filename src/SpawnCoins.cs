/*
 * Loops from Start, spawning from this object's Spawner at its own position and rotation, with a
 * random delay between the two bounds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnCoins : MonoBehaviour
{
    [SerializeField] float minDilayTime;
    [SerializeField] float maxDilayTime;
    
    Spawner spawner;
    
    private void Start() 
    {
        spawner = GetComponent<Spawner>();
        StartCoroutine("MoveNSpawn");
    }

    IEnumerator MoveNSpawn() {
    while (true) 
    {
        // The same delay is waited before and after a spawn, so spawns are twice it apart, e.g.
        // 1.5 gives 3 seconds.
        float rand = Random.Range(minDilayTime, maxDilayTime);
        yield return new WaitForSeconds(rand);
            spawner.Spawn(transform.position,transform.rotation);
        
        yield return new WaitForSeconds(rand);

    } 
}
}

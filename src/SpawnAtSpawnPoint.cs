/*
 * Trigger that spawns the next platform when the player enters it. It asks the
 * PlatformSpawnManager for a free spawn point and alternates, through the static index i, between
 * the straight pool at no rotation and the right pool turned 90 degrees. i is shared by every
 * instance and is also set by StartGame and Spawner.IncrementDecrement.
 */
using UnityEngine;

public class SpawnAtSpawnPoint : MonoBehaviour
{
    public static int i = 0;
    GameObject allStraightPlatform;
    GameObject allRightPlatform;
   
    Spawner straightSpawner;
    Spawner rightSpawner;
    

    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            FindActiveSpawnPoint spawnPoint = GameObject.Find("PlatformSpawnManager").GetComponent<FindActiveSpawnPoint>();
            // Spawn points are gathered before ReturnAvailableSpawnPoint is asked for one on each
            // entry.
            spawnPoint.FindAllSpawnPoint();
            SelectPlatformToSpawn(spawnPoint);

        }
    }
    private void Start() 
    {
            allStraightPlatform = GameObject.FindGameObjectWithTag("AllStraightPlatform");
            straightSpawner = allStraightPlatform.GetComponent<Spawner>();
            allRightPlatform = GameObject.FindGameObjectWithTag("AllRightPlatform");
            rightSpawner = allRightPlatform.GetComponent<Spawner>();
    }
    private void SelectPlatformToSpawn(FindActiveSpawnPoint findActive)
    {
        
        // With i at 0 it spawns straight and sets 1; with i at 1 it spawns right and sets 0. Any
        // other value spawns nothing.
        switch(i) 
        {
            case 0:
            straightSpawner.Spawn(findActive.ReturnAvailableSpawnPoint(), Quaternion.identity);
            i++;
            break;
            case 1:
            rightSpawner.Spawn(findActive.ReturnAvailableSpawnPoint(),Quaternion.Euler(0,90,0));
            i--;
            break;
        }
        
    }
}

/*
 * Returns the position of the spawn point farthest from the Player-tagged object.
 * FindAllSpawnPoint must run first, and its snapshot of active SpawnPoint objects is reused until
 * it is called again. Ties keep the earlier point, and an empty snapshot makes index 0 throw.
 */
using UnityEngine;

public class FindActiveSpawnPoint : MonoBehaviour
{
    GameObject[] spawnPoints;
    Transform player;

    private void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    public void FindAllSpawnPoint()
    {
        spawnPoints = GameObject.FindGameObjectsWithTag("SpawnPoint");
    }

    public Vector3 ReturnAvailableSpawnPoint()
    {
        Vector3 farthest = spawnPoints[0].transform.position;
        foreach (GameObject spawnPoint in spawnPoints)
        {
            if (Vector3.Distance(spawnPoint.transform.position, player.position) > Vector3.Distance(farthest, player.position))
                farthest = spawnPoint.transform.position;
        }
        return farthest;
    }
}

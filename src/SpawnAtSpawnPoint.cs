using UnityEngine;

public class SpawnAtSpawnPoint : MonoBehaviour
{
    public static int i = 0;
    GameObject allPlatform;
    GameObject allPlatformRig;
   
    Spawner spawner;
    Spawner spawner1;
    

    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            FindActiveSpawnPoint spawnPoint = GameObject.Find("PlatformSpawnManager").GetComponent<FindActiveSpawnPoint>();
            spawnPoint.FindAllSpawnPoint();
            SelectPlatformToSpawn(spawnPoint);

        }
    }
    private void Start() 
    {
            allPlatform = GameObject.FindGameObjectWithTag("AllStraightPlatform");
            spawner = allPlatform.GetComponent<Spawner>();
            allPlatformRig = GameObject.FindGameObjectWithTag("AllRightPlatform");
            spawner1 = allPlatformRig.GetComponent<Spawner>();
    }
    private void SelectPlatformToSpawn(FindActiveSpawnPoint findActive)
    {
        
        switch(i) 
        {
            case 0:
            spawner.Spawn(findActive.ReturnAvailableSpawnPoint(), Quaternion.identity);
            i++;
            break;
            case 1:
            spawner1.Spawn(findActive.ReturnAvailableSpawnPoint(),Quaternion.Euler(0,90,0));
            i--;
            break;
        }
        
    }
}

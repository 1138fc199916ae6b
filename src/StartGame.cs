/*
 * Holds gameStarted, which is set by the play button or the persistent object. Once it is set,
 * each frame marks the Orbit and enables the platform's MovePlatform.
 */
using UnityEngine;

public class StartGame : MonoBehaviour
{
    public bool gameStarted;
    GameObject player;   
    PlayerInput playerInput;
    GameObject platform;
    MovePlatform movePlatform;
    Orbit orbit;

    private void Start() 
    {
        player = GameObject.FindGameObjectWithTag ("Player");
        playerInput = player.GetComponent<PlayerInput>();
        // Without a PlayerInput, Start returns here and movePlatform and orbit stay unset.
        if (playerInput == null)
        {
           return;
        }
        platform = GameObject.FindGameObjectWithTag("Platform");
        movePlatform = platform.GetComponent<MovePlatform>();
        // Resets the shared spawn index so a loaded scene begins with a straight platform.
        SpawnAtSpawnPoint.i = 0;
        orbit = FindObjectOfType<Orbit>();
    }
    private void Update() 
    {
        if(gameStarted) 
        {
            orbit.isOnce = true;
            movePlatform.enabled = true;
            
            
            
        }
    }
}

/*
 * Stops the Platforms object's MovePlatform by setting its speed to zero when the player enters
 * this trigger.
 */
using UnityEngine;

public class StopPlatform : MonoBehaviour
{
    MovePlatform move;
    private void Start() 
    {
        GameObject platformParent = GameObject.Find("Platforms");
        move = platformParent.GetComponent<MovePlatform>();
    }
   
    void OnTriggerEnter(Collider other) {
        if(other.gameObject.tag == "Player")
        {
            move.Speed = 0;
        }
    }
}

/*
 * Trigger that ends the run when the player enters or leaves it. It scales global gravity by 12,
 * destroys the tail, sets the static FallDownBool read by PlayerInput and StopCameraOrbit, shrinks
 * the controller radius to zero, stops the spin and flags game over.
 */
using UnityEngine;

public class PullPlayerDown : MonoBehaviour
{
    GameOverScript gameOver;
    GameObject tail;
    public static bool FallDownBool;
    
    float multiplier = 12;
     private SoundManager manager;
    private void Start() {
         // Static, so it keeps its value across scene loads; it is reset here for each new scene.
         FallDownBool = false;
         gameOver = FindObjectOfType<GameOverScript>();
         tail = GameObject.Find("Tail");
         manager = FindObjectOfType<SoundManager>();
    }
  
    private void OnTriggerEnter(Collider other) {
       
       if(other.gameObject.tag == "Player")
        {
            Physics.gravity *= multiplier;
            Destroy(tail);
            FallDownBool = true;
            manager.Play("fall");
            other.gameObject.GetComponent<CharacterController>().radius = 0;
            other.gameObject.GetComponent<PlayerRotate>().isRotating = false;
            gameOver.IsGameOver = true;
        }

    }
    private void OnTriggerExit(Collider other) {
       
       if(other.gameObject.tag == "Player")
        {
            // Scales only if entry did not already, so gravity grows once, e.g. -9.81 to about
            // -117.7.
            if(!FallDownBool) Physics.gravity *= multiplier;
            Destroy(tail);
            FallDownBool = true;
            gameOver.IsGameOver = true;
            other.gameObject.GetComponent<CharacterController>().radius = 0;
            other.gameObject.GetComponent<PlayerRotate>().isRotating = false;
    
        }
    }

    private void OnDisable() {
        // Restores a fixed -9.81 rather than the value before scaling.
        Physics.gravity = new Vector3(0, -9.81f, 0);
    }
}

/*
 * Each frame checks the camera's yaw. When it lies between 55 and 60 degrees and the player is not
 * falling, it stops and disables the Orbit on this object and enables PlayerInput.
 */
using UnityEngine;

public class StopCameraOrbit : MonoBehaviour
{
    Orbit orbit;
    float startTime;
    Vector3 startingPos;
    Vector3 endPos;
    Vector3 startRelCenter;
     Vector3 centerPoint;
    PlayerInput playerInput;

     void Start () {
         orbit = GetComponent<Orbit>();
          playerInput = FindObjectOfType<PlayerInput>();
       
    }
     void Update() {
         if (isOrbit()) {
             
             orbit.IsRotating = false;
             orbit.enabled = false;
            playerInput.enabled = true;
            
          
         }
     }

     private bool isOrbit() {
        return transform.rotation.eulerAngles.y >= 55 && transform.rotation.eulerAngles.y <= 60 && !PullPlayerDown.FallDownBool;
     }
        
    }

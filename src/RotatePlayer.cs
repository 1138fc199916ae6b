/*
 * Turns the player and its tail particle when the player enters a Direction_Trigger. The trigger's
 * layer chooses the heading. The yaw is also stored in PlayerInput.changeY, which PlayerInput
 * reapplies whenever the player is grounded.
 */
using UnityEngine;

public class RotatePlayer : MonoBehaviour
{
    public ParticleSystem Tail;
    
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    
    void OnTriggerEnter(Collider other) 
    {
         if (other.tag  == "Direction_Trigger" ) 
         {
            // Layer 11 sets a yaw of 90 degrees and layer 12 sets 0; a tagged trigger on any other
            // layer changes nothing. The tail is placed under the player at height 0.1.
            if ( other.gameObject.layer == 11) 
            {
                transform.rotation = Quaternion.Euler(Vector3.up * 90);
                PlayerInput.changeY = 90;
                Tail.transform.position = new Vector3(transform.position.x, 0.1f,transform.position.z);
                Tail.transform.rotation = Quaternion.Euler(Vector3.up * 90);
               
            } 
            else if ( other.gameObject.layer == 12) 
            {
                 transform.rotation = Quaternion.identity ;
                 PlayerInput.changeY = 0;
                 Tail.transform.rotation = Quaternion.identity;
                Tail.transform.position = new Vector3(transform.position.x, 0.1f,transform.position.z);
                
            }
            
        }
    }
}

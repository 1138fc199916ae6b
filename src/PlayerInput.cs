/*
 * Moves the player vertically with a CharacterController. Update decides grounding and handles tap
 * or click jumps. FixedUpdate applies gravity to a fall speed, plays a landing particle after a
 * hard fall, and spins the body through PlayerRotate while airborne. The player counts as grounded
 * only when the controller reports it and PullPlayerDown.FallDownBool is false, so it stays
 * ungrounded while that shared flag is set.
 */
using UnityEngine;
public class PlayerInput : MonoBehaviour
{
    private CharacterController controller;
    
    public bool isGrounded; // this is a flag if the player is touching the ground
    public float gravity; // this is the gravity which is set on update to the players falling speed
    private float  fallSpeed; // this is the falling speed
    public float jumpSpeed; // this is the jump speed 
    
    public LayerMask whatIsGround; // this is the floor or ground
    private SoundManager manager;
     public ParticleSystem Floor;
     PlayerRotate playerRotate;
     StartGame startGame;

    bool jump = true;
    bool isPlayFloor;
    /// <summary>
    /// Yaw written by RotatePlayer's direction triggers; Update reapplies it every frame the player
    /// is grounded, which also clears the airborne spin.
    /// </summary>
    public static float changeY;
    public bool startJump;
     private void Start()
    {
        startJump = false;
        controller = GetComponent<CharacterController>();
         playerRotate=GetComponentInChildren<PlayerRotate>();
         startGame=FindObjectOfType<StartGame>();
         manager = FindObjectOfType<SoundManager>();
    }

    private void Update()
    {
        if (controller.isGrounded && !PullPlayerDown.FallDownBool)
        {
            isGrounded = true;
            startJump = true;
            playerRotate.isRotating = false;
            transform.rotation=Quaternion.Euler(0, changeY, 0);

        }
        else
        {
            isGrounded = false;
        }


        Jump();
        IsGrounded();
    }
    
    private void FixedUpdate()
    {
        Fall();
        // isPlayFloor is armed on each airborne step and cleared after one play, so a fall
        // reaching, say, -20 units/s plays the particle once, and -10 never does.
        if(controller.velocity.y < -15 && isPlayFloor)
        {
            Floor.Play();
            isPlayFloor = false;
        }
        if(!isGrounded && !PullPlayerDown.FallDownBool)
        {
            isPlayFloor = true;
            playerRotate.isRotating = true;
             playerRotate.RotatePlayerX();
        }
        else 
        {
            playerRotate.isRotating = false;
        }
    }
 private void IsGrounded(){

         
    }
        private void Fall()
    {
        if(!isGrounded) 
        {
            // fallSpeed is positive downward because Move takes -fallSpeed. A jump sets it to
            // -jumpSpeed and gravity counts it back up: with jumpSpeed 0.5, gravity 2 and a 0.02
            // step, it gains 0.04 per step, so the player rises for about 12 steps before falling.
            fallSpeed += gravity * Time.deltaTime; 
            
        }
        else if (fallSpeed > 0) 
        {
            // Only downward speed is cleared on the ground, so an upward jump speed set this frame
            // is kept.
            fallSpeed=0;
        }
        controller.Move(new Vector2(0, -fallSpeed));
    }
   public void Jump() {
        // if the isGrounded is true then make the player jump
        if((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || Input.GetMouseButtonDown(0))
        {
            // startJump is cleared here and set again only when Update sees the player grounded,
            // so one press gives one jump per landing.
            if(startJump && jump) {
                GameObject.Find("Audio Manager").GetComponent<SoundManager>().Play("jump");
                startJump = false;
                isGrounded = false;
                fallSpeed =-jumpSpeed;
            }
            
                  
           
            
        }
    }
     public void autoPlayJump() 
     {
            // Same upward speed as Jump, without input or sound, and only while grounded.
            if(isGrounded) 
            {
            fallSpeed =-jumpSpeed;
            }
        }
}

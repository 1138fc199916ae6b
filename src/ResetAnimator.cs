/*
 * When disabled, detaches the controller from the Animator on the obstacle referenced by this
 * object's AnimateObstacle.
 */
using UnityEngine;

public class ResetAnimator : MonoBehaviour
{
   private void OnDisable() {
       Animator anim = GetComponent<AnimateObstacle>().obstacleToAnimate.GetComponent<Animator>();

       if(anim.runtimeAnimatorController != null) {
           anim.runtimeAnimatorController = null;
       }
    }
}

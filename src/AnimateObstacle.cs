/*
 * When a Player-tagged collider enters, gives the obstacle's Animator the stored controller.
 */
using UnityEngine;

public class AnimateObstacle : MonoBehaviour
{
    public GameObject obstacleToAnimate;
    [SerializeField] RuntimeAnimatorController animatorController;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            obstacleToAnimate.GetComponent<Animator>().runtimeAnimatorController = animatorController;
        }
    }
}

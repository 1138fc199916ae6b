/*
 * Records the height on each enable and restores it on disable, keeping the current x and z.
 */
using UnityEngine;

public class ResetPosition : MonoBehaviour
{
   float initialPos;

    private void OnEnable() {
        initialPos = transform.position.y;
    }

    private void OnDisable() {
        transform.position = new Vector3(transform.position.x, initialPos, transform.position.z);
    }
}

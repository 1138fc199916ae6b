/*
 * Spins about its local up axis at direction times speed degrees per second; a negative direction
 * reverses it.
 */
using UnityEngine;

public class RotateOnY : MonoBehaviour
{
    [SerializeField] float speed;
    [SerializeField] int direction;

    void Update()
    {
        transform.Rotate(Vector3.up, direction * speed * Time.deltaTime);
    }
}

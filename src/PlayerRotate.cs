/*
 * Spins the object about local X at rotationspeed degrees per second when called while isRotating
 * is set.
 */
using UnityEngine;

public class PlayerRotate : MonoBehaviour
{
    public bool isRotating;
    private float rotationleft = 360f;
    public float rotationspeed = 10f;
    public void RotatePlayerX()
    {
        if(isRotating)
        transform.Rotate(rotationspeed * Time.smoothDeltaTime, 0f, 0f);
    }

}

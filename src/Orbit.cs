/*
 * Circles the target about the world up axis at speed degrees per second, only while isOnce and
 * IsRotating are both true; isOnce starts false.
 */
using UnityEngine;

public class Orbit : MonoBehaviour
{
    [SerializeField] Transform target;
    [SerializeField] float speed;
    public bool isOnce;
    bool isRotating = true;

    public bool IsRotating
    {
        get{return isRotating;}
        set {isRotating = value;}
    }

    private void Update()
    {
        if(isOnce && IsRotating) {
            transform.RotateAround(target.position, Vector3.up, speed * Time.deltaTime);
        }
    }
}

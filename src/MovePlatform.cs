/*
 * Moves the object backward along forward, turned by PlayerInput.changeY degrees, at Speed units
 * per second: at 0 that is toward negative z.
 */
using UnityEngine;

public class MovePlatform : MonoBehaviour
{
    [SerializeField] float speed;

    public float Speed
    {
        get{return speed;}
        set {speed = value;}
    }

    private void Update()
    {
        transform.position -= Quaternion.Euler(0, PlayerInput.changeY, 0) * Vector3.forward * Speed * Time.deltaTime;
    }
}

/*
 * Captures the local scale once on Awake and restores it on every later enable.
 */
using UnityEngine;

public class ResetScale : MonoBehaviour
{
    Vector3 currentLocalScale;

    private void Awake() {
        currentLocalScale = transform.localScale;
    }

    private void OnEnable() {
        transform.localScale = currentLocalScale;
    }
}

using UnityEngine;

/// <summary>
/// Holds the platform prefabs. Is used to switch between platforms randomly.
/// </summary>
[CreateAssetMenu]
public class PlatformContainer : ScriptableObject
{
    /// <summary>
    /// All platforms array
    /// </summary>
    public GameObject[] platform = new GameObject[7];
}

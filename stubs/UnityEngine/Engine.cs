// Stand-in for the Unity engine.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public static class Input
{
    internal static bool click;
    /// <summary>
    /// Always 0 here, unlike Unity, which reports real touches.
    /// </summary>
    public static int touchCount => 0;
    public static bool GetMouseButtonDown(int button) => button == 0 && click;
    public static Touch GetTouch(int index) => default;
}

public struct Touch
{
    public TouchPhase phase;
}

public enum TouchPhase { Began }

public static class Physics
{
    public static Vector3 gravity = new Vector3(0, -9.81f, 0);
}

public class Collider : Component { }

public class CharacterController : Collider
{
    public float radius = 0.5f;
    public bool isGrounded { get; private set; }
    public Vector3 velocity { get; private set; }

    /// <summary>
    /// Here ground is simply y at or below 0; Unity's CharacterController collides with other
    /// colliders instead.
    /// </summary>
    public void Move(Vector3 motion)
    {
        Vector3 moved = transform.position + motion;
        isGrounded = moved.y <= 0;
        if (isGrounded)
            moved.y = 0;
        transform.position = moved;
        velocity = motion * (1 / Time.deltaTime);
    }
}

public class Camera : Component
{
    public Color backgroundColor;
}

public class ParticleSystem : Component
{
    public bool isPlaying { get; private set; }
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public class AudioClip : Object { }

public class AudioSource : Component
{
    public AudioClip clip;
    public float volume;
    public bool isPlaying { get; private set; }
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public class RuntimeAnimatorController : Object { }

public class Animator : Component
{
    public RuntimeAnimatorController runtimeAnimatorController;
}

public class Sprite : Object { }

public class ScriptableObject : Object { }

public struct LayerMask { }

/// <summary>
/// Kept in memory only, unlike Unity's PlayerPrefs, which persist between runs.
/// </summary>
public static class PlayerPrefs
{
    static Dictionary<string, int> values = new();
    public static int GetInt(string key) => values.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => values[key] = value;
    public static void DeleteAll() => values.Clear();
}

public static class Random
{
    static System.Random random = new();
    public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class SerializeField : Attribute { }

public class HideInInspector : Attribute { }

public class CreateAssetMenu : Attribute { }

public class RangeAttribute : Attribute
{
    public RangeAttribute(float min, float max) { }
}

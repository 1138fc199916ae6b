// Stand-in for the Unity engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class Object
{
    public string name;
    internal bool destroyed;

    public static implicit operator bool(Object obj) => !(obj is null) && !obj.destroyed;
    public static bool operator ==(Object a, Object b) => a || b ? ReferenceEquals(a, b) : true;
    public static bool operator !=(Object a, Object b) => !(a == b);

    /// <summary>
    /// Destroys a GameObject at once, not at the end of the frame as Unity does, and ignores other
    /// objects, such as components, which Unity would remove.
    /// </summary>
    public static void Destroy(Object obj)
    {
        if (obj is GameObject gameObject && gameObject)
            gameObject.Kill();
    }

    public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

    public static T[] FindObjectsOfType<T>() =>
        GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();

    public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();

    /// <summary>
    /// Copies only GameObjects and keeps their names without Unity's (Clone) suffix. Copies get no
    /// Awake or OnEnable call and inherit the original's awoken, live and started flags.
    /// </summary>
    public static T Instantiate<T>(T original) where T : Object
    {
        var map = new Dictionary<Object, Object>();
        Collect((GameObject)(Object)original, map);
        foreach (Object copy in map.Values)
        {
            for (System.Type type = copy.GetType(); type != typeof(object); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(Instance | Public | NonPublic | DeclaredOnly))
                    if (field.GetValue(copy) is Object value && map.TryGetValue(value, out Object mapped))
                        field.SetValue(copy, mapped);
            if (copy is GameObject gameObject)
            {
                gameObject.components = gameObject.components.Select(c => (Component)map[c]).ToList();
                GameObject.all.Add(gameObject);
            }
        }
        return (T)map[original];
    }

    static void Collect(GameObject original, Dictionary<Object, Object> map)
    {
        map[original] = (Object)original.MemberwiseClone();
        foreach (Component component in original.components)
            map[component] = (Object)component.MemberwiseClone();
        foreach (Transform child in original.transform.children)
            Collect(child.gameObject, map);
    }
}

public class GameObject : Object
{
    internal static List<GameObject> all = new();
    internal List<Component> components = new();
    internal bool kept;
    public string tag = "Untagged";
    public int layer;
    public Transform transform;
    public bool activeSelf { get; private set; } = true;
    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public GameObject(string name)
    {
        this.name = name;
        all.Add(this);
        transform = AddComponent<Transform>();
    }

    public void SetActive(bool value)
    {
        activeSelf = value;
        SyncTree();
    }

    internal void SyncTree()
    {
        foreach (Behaviour behaviour in components.OfType<Behaviour>().ToArray())
            behaviour.Sync();
        foreach (Transform child in transform.children)
            child.gameObject.SyncTree();
    }

    internal void Kill()
    {
        destroyed = true;
        all.Remove(this);
        components.ForEach(c => c.destroyed = true);
        SyncTree();
        foreach (Transform child in transform.children)
            Destroy(child.gameObject);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Also searches inactive children; Unity's default skips them.
    /// </summary>
    public T GetComponentInChildren<T>() =>
        GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        (component as Behaviour)?.Sync();
        return component;
    }

    public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

    public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

    public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();

    public void SendMessage(string methodName, object value)
    {
        foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
            behaviour.Call(methodName, value);
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
}

public class Behaviour : Component
{
    internal bool awoken, live, started;

    public bool enabled
    {
        get;
        set { field = value; Sync(); }
    } = true;

    internal void Sync()
    {
        if (gameObject.activeInHierarchy && !awoken)
        {
            awoken = true;
            Call("Awake");
        }
        bool on = enabled && gameObject.activeInHierarchy && !destroyed;
        if (on != live)
        {
            live = on;
            Call(on ? "OnEnable" : "OnDisable");
        }
    }

    internal object Call(string methodName, params object[] args) =>
        GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(this, args);
}

public class MonoBehaviour : Behaviour
{
    static List<(MonoBehaviour owner, IEnumerator routine, float resumeAt)> routines = new();

    public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Call(methodName));

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            routines.Add((this, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
    }

    /// <summary>
    /// FixedUpdate runs exactly once per frame here, before Update, while Unity may run it zero or
    /// several times per frame.
    /// </summary>
    internal static void RunFrame()
    {
        MonoBehaviour[] behaviours = GameObject.all.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();
        foreach (string message in new[] { "Start", "FixedUpdate", "Update" })
            foreach (MonoBehaviour behaviour in behaviours)
                if (behaviour.live && behaviour.started == (message != "Start"))
                {
                    behaviour.started = true;
                    behaviour.Call(message);
                }
        foreach (var entry in routines.ToArray())
        {
            if (!entry.owner || !entry.owner.gameObject.activeInHierarchy)
                routines.Remove(entry);
            else if (Time.time + 0.001f >= entry.resumeAt)
            {
                routines.Remove(entry);
                entry.owner.StartCoroutine(entry.routine);
            }
        }
    }
}

public class WaitForSeconds
{
    internal float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public class Transform : Component
{
    Vector3 localPosition;
    Quaternion localRotation = Quaternion.identity;
    public Transform parent;
    public Vector3 localScale = Vector3.one;
    internal Transform[] children => GameObject.all.Select(g => g.transform).Where(t => ReferenceEquals(t.parent, this)).ToArray();

    /// <summary>
    /// Child positions ignore the parent's localScale here, unlike Unity.
    /// </summary>
    public Vector3 position
    {
        get { return parent ? parent.position + parent.rotation * localPosition : localPosition; }
        set { localPosition = parent ? Quaternion.Inverse(parent.rotation) * (value - parent.position) : value; }
    }

    public Quaternion rotation
    {
        get { return parent ? parent.rotation * localRotation : localRotation; }
        set { localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value; }
    }

    public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation *= Quaternion.Euler(xAngle, yAngle, zAngle);

    public void Rotate(Vector3 axis, float angle) => localRotation *= Quaternion.AngleAxis(angle, axis);

    public void RotateAround(Vector3 point, Vector3 axis, float angle)
    {
        Quaternion turn = Quaternion.AngleAxis(angle, axis);
        position = point + turn * (position - point);
        rotation = turn * rotation;
    }
}

public static class Time
{
    /// <summary>
    /// A fixed 0.02 seconds per frame, where Unity measures real frame time.
    /// </summary>
    public static float deltaTime => 0.02f;
    public static float smoothDeltaTime => deltaTime;
    public static int frameCount { get; private set; }
    public static float time => frameCount * deltaTime;

    public static void RunFrame(bool click)
    {
        frameCount++;
        Input.click = click;
        MonoBehaviour.RunFrame();
        Input.click = false;
    }
}

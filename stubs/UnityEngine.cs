// Stand-in for the Unity engine: only what src/ calls, and Engine, the host's part (objects, frames).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> objects = new();
    internal static List<(MonoBehaviour b, string method, float time)> invokes = new();

    // One frame: Start before an object's first Update, then Update, then the Invoke calls due.
    public static void Step()
    {
        Time.time += Time.deltaTime;
        foreach (var b in objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()))
        {
            if (!b.started) { b.started = true; b.Call("Start"); }
            b.Call("Update");
        }
        foreach (var i in invokes.ToList())
            if (i.time <= Time.time && invokes.Remove(i) && objects.Contains(i.b.gameObject)) i.b.Call(i.method);
        Input.pressed.Clear();
    }
}

public class Object
{
    public virtual string name { get; set; }
    /// <summary>
    /// Removes the object at once; Unity defers destruction to the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);
    /// <summary>
    /// The copy keeps the original's name, tag and pose but no components; Unity copies the
    /// components and appends (Clone) to the name.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
        new GameObject(original.name) { tag = original.tag, transform = { position = position, rotation = rotation } };
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public override string name => gameObject.name;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component
{
    internal bool started;
    public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
    internal void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class GameObject : Object
{
    public string tag;
    public Transform transform;
    internal List<Component> components = new();
    public GameObject(string name)
    {
        this.name = name;
        Engine.objects.Add(this);
        transform = AddComponent<Transform>();
    }
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }
    public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.tag == tag).ToArray();
    public void SendMessage(string methodName, object value)
    {
        foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, value);
    }
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public void Rotate(float x, float y, float z) { var e = rotation.eulerAngles; rotation.eulerAngles = new Vector3(e.x + x, e.y + y, e.z + z); }
}

public struct Quaternion { public Vector3 eulerAngles; }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
        t = Math.Clamp(t, 0, 1);
        return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static Vector2 up => new Vector2(0, 1);
    public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);
}

public enum ForceMode2D { Impulse }

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    /// <summary>
    /// Impulse adds the force to velocity unchanged, as Unity does only for mass 1; no gravity or
    /// physics step alters velocity here.
    /// </summary>
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
}

public class Animator : Component { }
public class Collider2D : Component { }

public class Collision2D
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public enum KeyCode { Space, UpArrow, Delete, J, LeftControl }

public static class Input
{
    public static HashSet<KeyCode> held = new(), pressed = new();
    public static Dictionary<string, float> axes = new();
    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

/// <summary>
/// Every frame lasts a fixed 0.02 s, unlike Unity's varying deltaTime.
/// </summary>
public static class Time { public static float deltaTime = 0.02f, time; }

public static class PlayerPrefs
{
    static Dictionary<string, int> ints = new();
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
}

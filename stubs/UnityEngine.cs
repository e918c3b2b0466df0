// Plain stand-in for the Unity engine: only the members that the game and the example call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public static List<GameObject> live = new();
    public string name;
    bool destroyed;
    public static implicit operator bool(Object o) => o != null && !o.destroyed;
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        live.Add(new GameObject { name = original.name, tag = original.tag, transform = new() { position = position, localRotation = rotation } });
        return live[^1];
    }
    public static void Destroy(Object obj, float t = 0f)
    {
        // Marks the object destroyed at once and ignores t, unlike Unity, which destroys it after
        // t seconds.
        obj.destroyed = true;
        live.Remove(obj as GameObject);
    }
}

public class GameObject : Object
{
    List<Component> components = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }
    public void SendMessage(string methodName, object value = null) =>
        components.ForEach(c => c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, value == null ? null : new[] { value }));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class Transform { public Vector3 position; public Quaternion localRotation; }
public class Collider2D : Component { }
public class Collision2D { public Collider2D collider; }
public class Rigidbody2D : Component { public Vector2 velocity; }
public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }

public class Animator : Component
{
    Dictionary<string, bool> bools = new();
    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public record struct Vector2(float x, float y);
public record struct Vector3(float x, float y, float z);

public record struct Quaternion(Vector3 eulerAngles)
{
    public static Quaternion identity;
    public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z));
}

public static class Random { public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min); }

public static class Time { public static float timeScale = 1f, deltaTime = 0.02f; }
public enum KeyCode { LeftArrow, RightArrow }

public static class Input
{
    public static float horizontal;
    public static float GetAxisRaw(string axisName) => horizontal;
    public static bool GetKey(KeyCode key) => horizontal == (key == KeyCode.RightArrow ? 1 : -1);
}

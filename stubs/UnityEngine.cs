// Stand-in for the Unity engine, which can't be had here: only what the scripts, the start and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion
{
    public float x, y, z, w;
    public Quaternion(float x, float y, float z, float w) => (this.x, this.y, this.z, this.w) = (x, y, z, w);
    public override string ToString() => $"({x}, {y}, {z}, {w})";
}

public class HeaderAttribute : System.Attribute
{
    public HeaderAttribute(string header) { }
}

public class WaitForEndOfFrame { }

public class Object
{
    public string name;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = new Quaternion(0, 0, 0, 1);
    // No parents here, so the local position is the position.
    public Vector3 localPosition { get => position; set => position = value; }
}

public class Collider : Component { }

public class MonoBehaviour : Component
{
    // There are no frames, so a routine runs through at once.
    public void StartCoroutine(IEnumerator routine)
    {
        while (routine.MoveNext()) { }
    }
}

public class GameObject : Object
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new Transform();
    List<Component> components = new List<Component>();

    public GameObject(string name) => this.name = name;
    public bool CompareTag(string tag) => this.tag == tag;
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        Call(component, "Awake", null);
        return component;
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components)
        {
            Call(component, methodName, value);
        }
    }

    static void Call(Component component, string methodName, object value)
    {
        MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
    }
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}

public class AudioSource : Component
{
    public void Play() => Debug.Log("Sound played: " + gameObject.name);
}

// Kept in PlayerPrefs.txt in the working folder, one key=value a line.
public static class PlayerPrefs
{
    const string FileName = "PlayerPrefs.txt";
    static Dictionary<string, int> values;

    static Dictionary<string, int> Values => values ??= File.Exists(FileName)
        ? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
        : new Dictionary<string, int>();

    public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out int value) ? value : defaultValue;
    public static void SetInt(string key, int value) => Values[key] = value;
    public static void Save() => File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
    public static void DeleteAll() => Values.Clear();
}

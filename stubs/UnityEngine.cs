// Stand-in for the Unity engine: only what the scripts, the start and the tests call.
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

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = new(0, 0, 0, 1);
    /// <summary>
    /// Same field as position here, unlike Unity, where localPosition is relative to the parent.
    /// </summary>
    public Vector3 localPosition { get => position; set => position = value; }
}

public class Collider : Component { }

public class MonoBehaviour : Component
{
    /// <summary>
    /// Runs the coroutine to its end at once, unlike Unity, which resumes it frame by frame.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) { } }
}

public class GameObject
{
    public string name;
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    List<Component> components = new();

    public GameObject(string name) => this.name = name;
    public bool CompareTag(string tag) => this.tag == tag;
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        Send(component, "Awake", null);
        components.Add(component);
        return component;
    }

    /// <summary>
    /// Components lacking the method are skipped silently, unlike Unity's default SendMessage,
    /// which logs an error when nothing receives it.
    /// </summary>
    public void SendMessage(string methodName, object value = null) => components.ForEach(component => Send(component, methodName, value));

    static void Send(Component component, string methodName, object value)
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

public static class PlayerPrefs
{
    const string FileName = "PlayerPrefs.txt";
    static Dictionary<string, int> values = (File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0])
        .Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));

    public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out int value) ? value : defaultValue;
    public static void SetInt(string key, int value) => values[key] = value;
    public static void Save() => File.WriteAllLines(FileName, values.Select(pair => pair.Key + "=" + pair.Value));
    public static void DeleteAll() => values.Clear();
}

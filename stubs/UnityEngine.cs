// Plain stand-in for Unity: only what this project calls.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour
{
}

public class Sprite
{
}

public class GameObject
{
    static Dictionary<string, GameObject> named = new();
    List<MonoBehaviour> components = new();
    List<GameObject> children = new();

    public bool activeSelf = true;

    public GameObject(string name = "", GameObject parent = null)
    {
        named[name] = this;
        parent?.children.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;

    public static GameObject Find(string name) => named.GetValueOrDefault(name);

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Collects components from inactive children too, unlike Unity's default, which skips them.
    /// </summary>
    public T[] GetComponentsInChildren<T>() => [.. components.OfType<T>(), .. children.SelectMany(c => c.GetComponentsInChildren<T>())];

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var component = new T();
        components.Add(component);
        typeof(T).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
        return component;
    }
}

public static class PlayerPrefs
{
    /// <summary>
    /// Values are kept only in memory, unlike Unity, which persists them across runs.
    /// </summary>
    static Dictionary<string, int> ints = new();

    public static int GetInt(string key) => ints.GetValueOrDefault(key);

    public static void SetInt(string key, int value) => ints[key] = value;
}

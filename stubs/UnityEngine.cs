// A plain stand-in for the Unity engine: only the members the scripts call. Nothing renders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public class Object
{
    public string name;

    public static GameObject Instantiate(GameObject original)
    {
        GameObject copy = new(original.name) { layer = original.layer, activeSelf = original.activeSelf };
        List<Component> from = original.components, to = copy.components;
        to.AddRange(from.Skip(1).Select(c => (Component)Activator.CreateInstance(c.GetType())));
        for (int i = 1; i < from.Count; i++)
        {
            to[i].gameObject = copy;
            foreach (FieldInfo field in to[i].GetType().GetFields(Component.All))
            {
                object value = field.GetValue(from[i]);
                field.SetValue(to[i], value is Component c && c.gameObject == original ? to[from.IndexOf(c)] : value);
            }
        }
        to.Skip(1).ToList().ForEach(copy.Wake);
        return copy;
    }
}

public class GameObject : Object
{
    internal readonly List<Component> components = new();
    public int layer;
    public bool activeSelf { get; internal set; } = true;

    public GameObject(string name)
    {
        this.name = name;
        Engine.scene.Add(this);
        AddComponent<Transform>();
    }

    public Transform transform => (Transform)components[0];

    public void SetActive(bool value)
    {
        bool enabling = value && !activeSelf;
        // Turning an object off sends no OnDisable here, unlike Unity.
        activeSelf = value;
        if (enabling)
        {
            SendMessage("OnEnable");
        }
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        Wake(component);
        return component;
    }

    internal void Wake(Component component)
    {
        component.Call("Awake");
        if (activeSelf)
        {
            component.Call("OnEnable");
        }
    }

    public void SendMessage(string methodName, params object[] values) => components.ToList().ForEach(c => c.Call(methodName, values));
}

public class Component : Object
{
    internal const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    public GameObject gameObject { get; internal set; }

    internal object Call(string methodName, params object[] values) => GetType().GetMethod(methodName, All)?.Invoke(this, values);
}

public class Transform : Component
{
    public Transform parent;

    /// <summary>
    /// worldPositionStays is ignored and only parent is stored, as this stub has no positions.
    /// </summary>
    public void SetParent(Transform parent, bool worldPositionStays) => this.parent = parent;
}

public class RectTransform : Transform
{
}

public class Collider2D : Component
{
}

public class Sprite : Object
{
}

public class WaitForSeconds
{
    internal readonly float until;

    public WaitForSeconds(float seconds) => until = Time.time + seconds;
}

public class MonoBehaviour : Component
{
    bool started;
    readonly List<IEnumerator> routines = new();

    // Runs the coroutine to its first wait at once, as the engine does.
    public void StartCoroutine(string methodName)
    {
        IEnumerator routine = (IEnumerator)Call(methodName);
        if (routine.MoveNext())
        {
            routines.Add(routine);
        }
    }

    // One frame: Start once while active, then the coroutines whose wait is over.
    internal void Tick()
    {
        if (gameObject.activeSelf && !started)
        {
            started = true;
            Call("Start");
        }
        routines.RemoveAll(r => !(r.Current is WaitForSeconds w && w.until > Time.time) && !r.MoveNext());
    }
}

public static class Time
{
    public static float time, deltaTime;
}

public static class Screen
{
    public static int width, height;
}

public class Camera : Component
{
    public float orthographicSize;

    /// <summary>
    /// This takes the first Camera in the scene, while Unity's Camera.main needs the MainCamera
    /// tag.
    /// </summary>
    public static Camera main => Engine.scene.SelectMany(o => o.components).OfType<Camera>().FirstOrDefault();
}

public class Animator : Component
{
    public readonly List<string> triggers = new();

    public void SetTrigger(string name) => triggers.Add(name);
}

public class Material
{
    public readonly Dictionary<string, float> floats = new();

    public void SetFloat(string name, float value) => floats[name] = value;
}

public class SpriteRenderer : Component
{
    public Material material = new();
}

public static class LayerMask
{
    public static int NameToLayer(string layerName) => File.ReadLines(AppContext.BaseDirectory + "ProjectSettings/TagManager.asset")
        .SkipWhile(l => l != "  layers:").Skip(1).TakeWhile(l => l.StartsWith("  - ")).Select(l => l[4..]).ToList().IndexOf(layerName);
}

public static class Resources
{
    public static T[] LoadAll<T>(string path) where T : Object, new()
    {
        string folder = AppContext.BaseDirectory + "Resources/" + path;
        return Directory.Exists(folder) ? Directory.GetFiles(folder).Select(f => new T { name = Path.GetFileNameWithoutExtension(f) }).ToArray() : [];
    }
}

public static class Application
{
    /// <summary>
    /// This prints the URL instead of opening it, so the tests read it from console output.
    /// </summary>
    public static void OpenURL(string url) => Console.WriteLine(url);
}

public static class Engine
{
    public static readonly List<GameObject> scene = new();

    public static void Frame(float seconds)
    {
        Time.deltaTime = seconds;
        Time.time += seconds;
        scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList().ForEach(s => s.Tick());
    }
}

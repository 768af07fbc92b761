// Stand-in for the Unity engine, not Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class Object
{
    public string name;
    /// <summary>
    /// Removes a GameObject at once and does nothing for a component, unlike Unity, which defers
    /// destruction to the end of the frame and can destroy components.
    /// </summary>
    public static void Destroy(Object obj) => GameObject.all.Remove(obj as GameObject);
}

public class GameObject : Object
{
    public static List<GameObject> all = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform;
    internal List<Component> components = new();
    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }
    public static GameObject Find(string name) => all.Find(g => g.name == name && g.activeSelf);
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        component.Send("Awake");
        return component;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string tag) => this.tag == tag;
    public void SendMessage(string method, object value = null) => components.ToList().ForEach(c => c.Send(method, value));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    internal void Send(string method, object value = null)
    {
        for (Type type = GetType(); type != null; type = type.BaseType)
            if (type.GetMethod(method, Instance | Public | NonPublic) is { } info)
            {
                info.Invoke(this, info.GetParameters().Select(p => Convert.ChangeType(value, p.ParameterType)).ToArray());
                return;
            }
    }
}

public class Transform : Component
{
    public Vector3 position;
    List<Transform> children = new();
    public int childCount => children.Count;
    public Transform GetChild(int index) => children[index];
    public Transform Find(string name) => children.Find(c => c.gameObject.name == name);
    /// <summary>
    /// Only adds to the new parent's children, so an old parent keeps the child and null detaches
    /// nothing, unlike Unity's reparenting.
    /// </summary>
    public void SetParent(Transform parent) => parent?.children.Add(this);
}

public class MonoBehaviour : Component
{
    List<(double wake, string invoke, Action run)> timers = new();
    public MonoBehaviour() => timers.Add((0, null, () => Send("Start")));
    public void InvokeRepeating(string method, float time, float repeatRate) => timers.Add((Time.now + time, method, () => { InvokeRepeating(method, repeatRate, repeatRate); Send(method); }));
    public void CancelInvoke(string method) => timers.RemoveAll(t => t.invoke == method);
    public void StartCoroutine(System.Collections.IEnumerator routine)
    {
        if (routine.MoveNext())
            timers.Add((Time.now + ((routine.Current as WaitForSeconds)?.seconds ?? 0), null, () => StartCoroutine(routine)));
    }
    internal void Tick()
    {
        foreach (var timer in timers.ToList())
            if (timer.wake <= Time.now + 1e-6 && timers.Remove(timer))
                timer.run();
        Send("Update");
    }
}

public class WaitForSeconds(float seconds) { public float seconds = seconds; }

public static class Time
{
    public static float timeScale = 1, deltaTime;
    internal static double now;
    public static void Step(float frame)
    {
        now += deltaTime = frame * timeScale;
        foreach (MonoBehaviour behaviour in GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
            behaviour.Tick();
    }
}

public struct Vector3(float x, float y, float z) { public float x = x, y = y, z = z; }
public struct Bounds { public Vector3 center; }
public class Collider2D : Component { public Bounds bounds => new Bounds { center = transform.position }; }
public class Collision2D { public GameObject gameObject; }
public class SpriteRenderer { }
public class Sprite : Object { }
public class AudioClip : Object { }
/// <summary>
/// Prints the clip name and volume instead of playing sound.
/// </summary>
public class AudioSource { public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => Console.WriteLine($"play {clip.name} {volume}"); }
public static class AudioListener { public static float volume = 1; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class PlayerPrefs
{
    static Dictionary<string, float> prefs = new();
    public static int GetInt(string key, int value = 0) => (int)GetFloat(key, value);
    public static float GetFloat(string key, float value = 0) => prefs.GetValueOrDefault(key, value);
    public static void SetInt(string key, int value) => prefs[key] = value;
    public static void SetFloat(string key, float value) => prefs[key] = value;
    /// <summary>
    /// Values live only in memory here, so Save does nothing, unlike Unity, which writes them to
    /// disk.
    /// </summary>
    public static void Save() { }
    public static void DeleteAll() => prefs.Clear();
}

public static class Application
{
    public static Action quitting;
    public static void Quit() => quitting?.Invoke();
}

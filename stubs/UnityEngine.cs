// A stand-in for the Unity engine, on a clock of its own.
using System.Collections;

namespace UnityEngine;

public static class Time
{
    public static float time;
    public static List<(float time, MonoBehaviour owner, string invoke, Action run)> Due = new();

    public static void Log(string text) => Console.WriteLine($"{time}s: {text}");

    public static void Advance(float seconds)
    {
        float end = time + seconds;
        while (Due.Any(d => d.time <= end))
        {
            var next = Due.OrderBy(d => d.time).First();
            Due.Remove(next);
            time = next.time;
            next.run();
        }
        time = end;
    }
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector2 position, Quaternion rotation)
    {
        Time.Log($"{original.name} spawned at ({position.x}, {position.y})");
        return new GameObject(original.name + "(Clone)");
    }

    public static void Destroy(GameObject obj, float t) => Time.Due.Add((Time.time + t, null, null, () =>
    {
        GameObject.Scene.Remove(obj);
        Time.Log($"{obj.name} destroyed");
    }));
}

public class GameObject
{
    public static List<GameObject> Scene = new();
    public string name;
    bool active = true;
    Component component;

    public GameObject(string name)
    {
        this.name = name;
        Scene.Add(this);
    }

    public static GameObject Find(string name) => Scene.Find(o => o.active && o.name == name);

    public T GetComponent<T>() where T : Component => component as T;

    public T AddComponent<T>() where T : Component, new()
    {
        // This stub keeps one component per object, so a second AddComponent replaces the first,
        // unlike Unity, which keeps them all. Start also runs here at once, and an object without
        // a Start method throws, where Unity treats Start as optional.
        component = new T { gameObject = this };
        (component as MonoBehaviour)?.Method<Action>("Start")();
        return (T)component;
    }

    public void SetActive(bool value)
    {
        active = value;
        Time.Log($"{name} active = {value}");
    }
}

public class Component : Object
{
    public GameObject gameObject;
}

public class MonoBehaviour : Component
{
    internal T Method<T>(string methodName) where T : Delegate => (T)Delegate.CreateDelegate(typeof(T), this, methodName);

    public void Invoke(string methodName, float time) => Time.Due.Add((Time.time + time, this, methodName, Method<Action>(methodName)));

    public void CancelInvoke(string methodName) => Time.Due.RemoveAll(d => d.owner == this && d.invoke == methodName);

    public void StartCoroutine(string methodName) => Resume(Method<Func<IEnumerator>>(methodName)());

    public void StopAllCoroutines() => Time.Due.RemoveAll(d => d.owner == this && d.invoke == null);

    void Resume(IEnumerator routine)
    {
        // Any yield other than WaitForSeconds fails this cast, unlike Unity, which also accepts
        // null and other yield instructions.
        if (routine.MoveNext())
            Time.Due.Add((Time.time + ((WaitForSeconds)routine.Current).seconds, this, null, () => Resume(routine)));
    }
}

public class Animator : Component
{
    public void SetBool(string name, bool value) => Time.Log($"{gameObject.name} {name} = {value}");
}

public class AudioSource : Component
{
    public void Play() => Time.Log($"{gameObject.name} plays");
}

public static class PlayerPrefs
{
    public static void DeleteKey(string key) => Time.Log($"{key} deleted");
}

public static class Application
{
    public static void OpenURL(string url) => Time.Log($"opens {url}");
}

public record WaitForSeconds(float seconds);

public record struct Vector2(float x, float y);

public struct Quaternion
{
    public static Quaternion identity;
}

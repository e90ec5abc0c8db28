// Stand-in for the Unity engine: what the scripts call, and a frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => new();
    public static Vector3 down => new(0, -1, 0);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public static float Distance(Vector3 a, Vector3 b) => new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length();
}

public static class Time { public static float time; }

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static float GetAxis(string name) => axes[name];
}

public static class Random
{
    static System.Random random = new(0);
    public static int Range(int min, int max) => random.Next(min, max);
    public static float Range(float min, float max) => min + random.NextSingle() * (max - min);
}

public class Object
{
    public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();
    public static T[] FindObjectsOfType<T>() => GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.GetComponents<T>()).ToArray();
    /// <summary>
    /// Removes the object from the scene at once; Unity defers destruction to the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
    public static GameObject Instantiate(GameObject original)
    {
        // The copy is always active; Unity keeps the original's active state.
        var copy = new GameObject { tag = original.tag, components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList() };
        copy.components.ForEach(c => c.gameObject = copy);
        return copy;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => GetComponent<Transform>();
    public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
    public T[] GetComponents<T>() => gameObject.components.OfType<T>().ToArray();
}

public class GameObject : Component
{
    public static List<GameObject> scene = new();
    public List<Component> components = new();
    public string tag;
    public bool activeSelf = true;
    public GameObject() { gameObject = this; AddComponent<Transform>(); scene.Add(this); }
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
}

public class Transform : Component
{
    public Vector3 localPosition;
    public Transform parent;
    /// <summary>
    /// Returns the direction unchanged, unlike Unity, which rotates it by the transform.
    /// </summary>
    public Vector3 TransformDirection(Vector3 direction) => direction;
}

public class Rigidbody : Component { public Vector3 velocity, angularVelocity; }

public class HingeJoint : Component { public Vector3 anchor; }

public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }

public record Collision(GameObject gameObject);

public record WaitForSeconds(float seconds);

public class MonoBehaviour : Component
{
    static HashSet<MonoBehaviour> started = new();
    List<(IEnumerator routine, float due)> routines = new();

    public void StartCoroutine(IEnumerator routine)
    {
        // Every yielded value must be a WaitForSeconds; Unity also accepts null, which waits one
        // frame.
        if (routine.MoveNext())
            routines.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
    }

    void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);

    public static void Frame()
    {
        Time.time += 0.02f;
        foreach (var behaviour in FindObjectsOfType<MonoBehaviour>())
        {
            if (started.Add(behaviour))
                behaviour.Call("Start");
            behaviour.Call("FixedUpdate");
            behaviour.Call("Update");
            foreach (var pending in behaviour.routines.ToArray())
                if (pending.due <= Time.time && behaviour.routines.Remove(pending))
                    behaviour.StartCoroutine(pending.routine);
        }
    }
}

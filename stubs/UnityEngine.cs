// Stand-in for the Unity engine: only what src/ and example/ call.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion
{
}

public class Object
{
    public string name;
    public static List<GameObject> spawned = new();

    /// <summary>
    /// Unlike Unity, this returns nothing and records a bare GameObject with no components in
    /// spawned, rather than cloning the original.
    /// </summary>
    public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation) => spawned.Add(new GameObject { name = original.name + "(Clone)", transform = { position = position, rotation = rotation } });
}

public class GameObject : Object
{
    public Transform transform = new();
    public List<Component> components = new();
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(c => c is T);

    // Calls Start or Update, private as they are.
    public void SendMessage(string methodName) => ((Action)Delegate.CreateDelegate(typeof(Action), this, methodName))();
}

public class MonoBehaviour : Component
{
}

public class Rigidbody : Component
{
    /// <summary>
    /// Unlike Unity physics, nothing here moves the body.
    /// </summary>
    public Vector3 velocity;
}

public static class Random
{
    public static int Range(int minInclusive, int maxExclusive) => System.Random.Shared.Next(minInclusive, maxExclusive);
}

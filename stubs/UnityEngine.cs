// A plain stand-in for the parts of the Unity engine that the scripts and the example use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public static implicit operator bool(Object exists) => exists != null;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class GameObject : Object
{
    static readonly List<GameObject> all = new List<GameObject>();
    readonly List<Component> components = new List<Component>();
    public string tag;
    /// <summary>
    /// In this stub activeSelf is a settable field; in Unity it is read-only and changed through
    /// SetActive.
    /// </summary>
    public bool activeSelf = true;
    public Transform transform;

    public GameObject()
    {
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject FindWithTag(string tag) => all.LastOrDefault(found => found.activeSelf && found.tag == tag);

    /// <summary>
    /// In this stub components without the method are skipped silently; Unity by default logs an
    /// error when nothing receives the message.
    /// </summary>
    public void SendMessage(string methodName)
    {
        foreach (var component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}

public class Transform : Component
{
    public Vector3 position, forward;
    public Transform parent;
    public Transform root => parent ? parent.root : this;
    public void LookAt(Transform target)
    {
        if (target) forward = Vector3.Normalize(target.position - position);
    }
}

public class Animator : Component
{
    public string state;
    public void Play(string stateName) => state = stateName;
}

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y)
    {
        this.x = x;
        this.y = y;
    }
}

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
}

public class AddComponentMenu : Attribute
{
    public AddComponentMenu(string menuName)
    {
    }
}

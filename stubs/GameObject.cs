// Stand-in for Unity's GameObject: a named, tagged bag of components in one scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

/// <summary/>
public class GameObject : Object
{
    internal static readonly List<GameObject> all = new List<GameObject>();
    internal readonly List<Component> components = new List<Component>();

    /// <summary/>
    public string tag;
    /// <summary/>
    public Transform transform { get; }

    /// <summary/>
    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    /// <summary/>
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T();
        Attach(component);
        return component;
    }

    internal void Attach(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        component.Call("Awake");
    }

    internal GameObject Copy(Transform parent)
    {
        // The copy keeps the source's name, whereas Unity's Instantiate appends "(Clone)" to the
        // root copy's name.
        var copy = new GameObject(name) { tag = tag };
        copy.transform.parent = parent;
        copy.transform.localPosition = transform.localPosition;
        copy.transform.localRotation = transform.localRotation;
        foreach (var component in components.Where(component => component != transform))
        {
            copy.Attach(component.Copy());
        }
        foreach (var child in transform.children)
        {
            child.gameObject.Copy(copy.transform);
        }
        return copy;
    }

    internal IEnumerable<GameObject> Tree()
    {
        return transform.children.SelectMany(child => child.gameObject.Tree()).Prepend(this);
    }

    /// <summary/>
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary/>
    public T[] GetComponents<T>() => components.OfType<T>().ToArray();

    /// <summary/>
    public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

    /// <summary/>
    public T[] GetComponentsInChildren<T>()
    {
        return Tree().SelectMany(gameObject => gameObject.components).OfType<T>().ToArray();
    }

    /// <summary/>
    public static GameObject Find(string name) => all.Find(gameObject => gameObject.name == name);

    /// <summary/>
    public static GameObject[] FindGameObjectsWithTag(string tag)
    {
        // An undefined tag gives an empty array here, whereas Unity throws.
        return all.Where(gameObject => gameObject.tag == tag).ToArray();
    }

    /// <summary>
    /// Calls the method on every component that has it; an error when none has.
    /// </summary>
    public void SendMessage(string methodName)
    {
        var found = false;
        foreach (var component in components.ToList())
        {
            found |= component.Call(methodName);
        }
        if (!found)
        {
            Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
        }
    }
}

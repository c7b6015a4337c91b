// Stand-in for Unity's Component: a part of a GameObject that answers messages by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

/// <summary/>
public class Component : Object
{
    private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

    /// <summary/>
    public GameObject gameObject { get; internal set; }
    /// <summary/>
    public Transform transform => gameObject.transform;

    /// <summary/>
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    /// <summary/>
    public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

    /// <summary/>
    public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();

    /// <summary>
    /// A shallow copy: references into the copied hierarchy still point at the source, whereas
    /// Unity's Instantiate remaps them to the clones.
    /// </summary>
    internal Component Copy() => (Component)MemberwiseClone();

    internal bool Call(string method)
    {
        if (!messages.TryGetValue((GetType(), method), out var info))
        {
            for (var type = GetType(); type != null && info == null; type = type.BaseType)
            {
                info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public
                    | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            }
            messages[(GetType(), method)] = info;
        }
        info?.Invoke(this, null);
        return info != null;
    }
}

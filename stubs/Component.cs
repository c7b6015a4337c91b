// Stand-in for Unity's Component: a part of a GameObject that answers messages by name.
using System.Reflection;

namespace UnityEngine;

/// <summary/>
public class Component : Object
{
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

    internal Component Copy() => (Component)MemberwiseClone();

    internal bool Call(string method)
    {
        for (var type = GetType(); type != null; type = type.BaseType)
        {
            var info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public
                | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            if (info != null)
            {
                info.Invoke(this, null);
                return true;
            }
        }
        return false;
    }
}

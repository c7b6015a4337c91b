// Stand-in for Unity's Object: a name, copies, destruction and Unity's null test.
using System.Linq;

namespace UnityEngine;

/// <summary/>
public class Object
{
    /// <summary/>
    public string name;
    internal bool destroyed;

    /// <summary/>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var clone = original.Copy(null);
        clone.name += "(Clone)";
        clone.transform.position = position;
        clone.transform.rotation = rotation;
        return clone;
    }

    /// <summary/>
    public static void Destroy(GameObject obj)
    {
        obj.transform.parent?.children.Remove(obj.transform);
        foreach (var gameObject in obj.Tree().ToList())
        {
            GameObject.all.Remove(gameObject);
            gameObject.destroyed = true;
            gameObject.components.ForEach(component => component.destroyed = true);
        }
    }

    /// <summary/>
    public static void DontDestroyOnLoad(Object target)
    {
    }

    /// <summary>
    /// As in Unity, a destroyed object equals null.
    /// </summary>
    public static bool operator ==(Object x, Object y)
    {
        return ReferenceEquals(x, y) || (x is null || x.destroyed) && (y is null || y.destroyed);
    }

    /// <summary/>
    public static bool operator !=(Object x, Object y) => !(x == y);
}

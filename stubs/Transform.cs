// Stand-in for Unity's Transform: place and turn, in world and parent space, and children.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

/// <summary/>
public class Transform : Component, IEnumerable
{
    internal readonly List<Transform> children = new List<Transform>();
    private Transform parentTransform;

    /// <summary/>
    public Vector3 localPosition;
    /// <summary/>
    public Quaternion localRotation = Quaternion.identity;

    /// <summary>
    /// Setting it keeps the world place and turn, as Unity does.
    /// </summary>
    public Transform parent
    {
        get => parentTransform;
        set
        {
            var worldPosition = position;
            var worldRotation = rotation;
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
            position = worldPosition;
            rotation = worldRotation;
        }
    }

    /// <summary/>
    public Vector3 position
    {
        get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
        set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
    }

    /// <summary/>
    public Quaternion rotation
    {
        get => parent == null ? localRotation : parent.rotation * localRotation;
        set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
    }

    /// <summary/>
    public void Translate(float x, float y, float z) => localPosition += localRotation * new Vector3(x, y, z);

    /// <summary/>
    public void Rotate(float xAngle, float yAngle, float zAngle)
    {
        localRotation *= Quaternion.Euler(xAngle, yAngle, zAngle);
    }

    /// <summary/>
    public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
}

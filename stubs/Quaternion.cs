// Stand-in for Unity's Quaternion; the math is System.Numerics'.
using System;
using Numerics = System.Numerics;

namespace UnityEngine;

/// <summary/>
public struct Quaternion
{
    /// <summary/>
    public float x, y, z, w;

    private Quaternion(Numerics.Quaternion q)
    {
        x = q.X;
        y = q.Y;
        z = q.Z;
        w = q.W;
    }

    private Numerics.Quaternion Value => new Numerics.Quaternion(x, y, z, w);

    /// <summary/>
    public static Quaternion identity => new Quaternion(Numerics.Quaternion.Identity);

    /// <summary>
    /// Degrees, turned about z, then x, then y, as in Unity.
    /// </summary>
    public static Quaternion Euler(float x, float y, float z)
    {
        var radians = MathF.PI / 180;
        return new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
    }

    internal static Quaternion Inverse(Quaternion rotation)
    {
        return new Quaternion(Numerics.Quaternion.Inverse(rotation.Value));
    }

    /// <summary/>
    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.Value * b.Value);

    /// <summary/>
    public static Vector3 operator *(Quaternion rotation, Vector3 point)
    {
        var turned = Numerics.Vector3.Transform(new Numerics.Vector3(point.x, point.y, point.z), rotation.Value);
        return new Vector3(turned.X, turned.Y, turned.Z);
    }
}

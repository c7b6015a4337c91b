// Stand-in for Unity's Vector3.
using System.Globalization;

namespace UnityEngine;

/// <summary/>
public struct Vector3
{
    /// <summary/>
    public float x, y, z;

    /// <summary/>
    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    /// <summary/>
    public static Vector3 zero => new Vector3(0, 0, 0);
    /// <summary/>
    public static Vector3 up => new Vector3(0, 1, 0);
    /// <summary/>
    public float sqrMagnitude => x * x + y * y + z * z;

    /// <summary/>
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

    /// <summary/>
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

    /// <summary/>
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

    /// <summary/>
    public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

    /// <summary/>
    public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;

    /// <summary/>
    public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

    /// <summary/>
    public override string ToString()
    {
        // Trailing zeros are dropped, so up prints "(0, 1, 0)"; Unity pads to fixed decimals, as
        // in "(0.00, 1.00, 0.00)".
        return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }
}

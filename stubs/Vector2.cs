// Stand-in for Unity's Vector2.
namespace UnityEngine;

/// <summary/>
public struct Vector2
{
    /// <summary/>
    public float x, y;

    /// <summary/>
    public Vector2(float x, float y)
    {
        this.x = x;
        this.y = y;
    }

    /// <summary/>
    public static Vector2 zero => new Vector2(0, 0);
}

// Stand-in for Unity's Color.
using System;
using System.Globalization;

namespace UnityEngine;

/// <summary/>
public struct Color
{
    /// <summary/>
    public float r, g, b, a;

    /// <summary/>
    public Color(float r, float g, float b) : this(r, g, b, 1)
    {
    }

    /// <summary/>
    public Color(float r, float g, float b, float a)
    {
        this.r = r;
        this.g = g;
        this.b = b;
        this.a = a;
    }

    /// <summary/>
    public static Color white => new Color(1, 1, 1);

    /// <summary/>
    public static Color red => new Color(1, 0, 0);

    /// <summary/>
    public static Color clear => new Color(0, 0, 0, 0);

    /// <summary/>
    public static Color Lerp(Color a, Color b, float t)
    {
        t = Math.Clamp(t, 0, 1);
        return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
    }

    /// <summary/>
    public override string ToString()
    {
        // Up to two decimals with trailing zeros dropped, so white reads RGBA(1, 1, 1, 1); Unity
        // prints fixed decimals.
        return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a);
    }
}

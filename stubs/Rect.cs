// Stand-in for Unity's Rect.
namespace UnityEngine;

/// <summary/>
public struct Rect
{
    /// <summary/>
    public Rect(float x, float y, float width, float height)
    {
    }
}

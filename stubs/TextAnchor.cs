// Stand-in for Unity's TextAnchor.
namespace UnityEngine;

/// <summary/>
public enum TextAnchor
{
    /// <summary/>
    UpperLeft
}

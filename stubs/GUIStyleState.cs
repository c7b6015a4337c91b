// Stand-in for Unity's GUIStyleState.
namespace UnityEngine;

/// <summary/>
public class GUIStyleState
{
    /// <summary/>
    public Color textColor;
}

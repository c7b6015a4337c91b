// Stand-in for Unity's GUIStyle.
namespace UnityEngine;

/// <summary/>
public class GUIStyle
{
    /// <summary/>
    public TextAnchor alignment;
    /// <summary/>
    public int fontSize;
    /// <summary/>
    public GUIStyleState normal = new GUIStyleState();
}

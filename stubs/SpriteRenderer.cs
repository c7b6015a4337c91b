// Stand-in for Unity's SpriteRenderer: no drawing, only the state that is set.
namespace UnityEngine;

/// <summary/>
public class SpriteRenderer : Renderer
{
    /// <summary/>
    public Sprite sprite;
    /// <summary/>
    public Color color = Color.white;
}

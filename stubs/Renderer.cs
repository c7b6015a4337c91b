// Stand-in for Unity's Renderer: whether it draws, and with what.
namespace UnityEngine;

/// <summary/>
public class Renderer : Behaviour
{
    /// <summary/>
    public Material material;
}

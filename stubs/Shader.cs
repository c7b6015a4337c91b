// Stand-in for Unity's Shader: property names to numbers.
namespace UnityEngine;

/// <summary/>
public static class Shader
{
    /// <summary/>
    public static int PropertyToID(string name) => name.GetHashCode();
}

// Stand-in for Unity's TextMesh: the text it would draw.
namespace UnityEngine;

/// <summary/>
public class TextMesh : Component
{
    /// <summary/>
    public string text;
}

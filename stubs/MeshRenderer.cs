// Stand-in for Unity's MeshRenderer.
namespace UnityEngine;

/// <summary/>
public class MeshRenderer : Renderer
{
}

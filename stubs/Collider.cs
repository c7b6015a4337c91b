// Stand-in for Unity's Collider: the example's touches miss a disabled one.
namespace UnityEngine;

/// <summary/>
public class Collider : Behaviour
{
}

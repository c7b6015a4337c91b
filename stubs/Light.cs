// Stand-in for Unity's Light.
namespace UnityEngine;

/// <summary/>
public class Light : Behaviour
{
}

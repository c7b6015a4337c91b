// Stand-in for Unity's HideInInspector.
namespace UnityEngine;

/// <summary/>
public class HideInInspector : System.Attribute
{
}

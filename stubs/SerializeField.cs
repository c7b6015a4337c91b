// Stand-in for Unity's SerializeField.
namespace UnityEngine;

/// <summary/>
public class SerializeField : System.Attribute
{
}

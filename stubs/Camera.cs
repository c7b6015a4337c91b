// Stand-in for Unity's Camera.
namespace UnityEngine;

/// <summary/>
public class Camera : Behaviour
{
}

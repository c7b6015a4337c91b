// Stand-in for Unity's Sprite: a name only; the art is a blank placeholder.
namespace UnityEngine;

/// <summary/>
public class Sprite : Object
{
}

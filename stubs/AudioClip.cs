// Stand-in for Unity's AudioClip: a name only.
namespace UnityEngine;

/// <summary/>
public class AudioClip : Object
{
}

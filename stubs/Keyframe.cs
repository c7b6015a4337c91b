// Stand-in for Unity's Keyframe: one point of an AnimationCurve.
namespace UnityEngine;

/// <summary/>
public struct Keyframe
{
    /// <summary/>
    public float time, value;

    /// <summary/>
    public Keyframe(float time, float value)
    {
        this.time = time;
        this.value = value;
    }
}

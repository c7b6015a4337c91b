// Stand-in for Unity's AnimationCurve: straight lines between its keys.
namespace UnityEngine;

/// <summary/>
public class AnimationCurve
{
    /// <summary/>
    public Keyframe[] keys;

    /// <summary/>
    public AnimationCurve(params Keyframe[] keys) => this.keys = keys;

    /// <summary/>
    public float Evaluate(float time)
    {
        var last = keys[0];
        foreach (var key in keys)
        {
            if (time <= key.time)
            {
                return key.time == last.time ? key.value
                    : last.value + (key.value - last.value) * (time - last.time) / (key.time - last.time);
            }
            last = key;
        }
        return last.value;
    }
}

// Stand-in for Unity's Time: the clock that the frame loop moves.
namespace UnityEngine;

/// <summary/>
public static class Time
{
    internal static int frameCount;
    /// <summary/>
    public static float time { get; internal set; }
    /// <summary/>
    public static float deltaTime { get; internal set; }
    /// <summary/>
    public static float fixedDeltaTime => 0.02f;
}

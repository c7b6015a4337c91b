// Stand-in for Unity's Screen: a phone's, fixed.
namespace UnityEngine;

/// <summary/>
public static class Screen
{
    /// <summary/>
    public static int width => 1080;
    /// <summary/>
    public static int height => 1920;
}

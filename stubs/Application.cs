// Stand-in for Unity's Application.
namespace UnityEngine;

/// <summary/>
public static class Application
{
    /// <summary/>
    public static int targetFrameRate = 30;
}

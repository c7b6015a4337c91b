// Stand-in for Unity's QualitySettings: there is no renderer to set.
namespace UnityEngine;

/// <summary/>
public static class QualitySettings
{
    /// <summary/>
    public static void SetQualityLevel(int index)
    {
    }
}

// Stand-in for Unity's Random; System.Random draws.
namespace UnityEngine;

/// <summary/>
public static class Random
{
    private static readonly System.Random random = new System.Random();

    /// <summary>
    /// From min up to max, max left out.
    /// </summary>
    public static int Range(int min, int max) => random.Next(min, max);

    /// <summary/>
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

// Stands in for the Unity Ads service: it says that it shows an ad.
namespace UnityEngine.Advertisements;

/// <summary/>
public static class Advertisement
{
    /// <summary/>
    public static void Show() => System.Console.WriteLine("ad: shown");
}

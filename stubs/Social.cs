// Stand-in for Unity's Social: the leaderboard service says that it shows.
namespace UnityEngine;

/// <summary/>
public static class Social
{
    /// <summary/>
    public static void ShowLeaderboardUI() => System.Console.WriteLine("leaderboard: shown");
}

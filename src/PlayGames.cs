/*
 * Publishes the last awakened instance statically and opens the Social leaderboard UI.
 */
using UnityEngine;

/// <summary/>
public class PlayGames : MonoBehaviour
{
    /// <summary/>
    public static PlayGames instance;

    void Awake()
    {
        instance = this;
    }

    /// <summary/>
    public void ShowLeaderboard()
    {
        Social.ShowLeaderboardUI();
    }
}

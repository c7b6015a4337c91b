/*
 * Plays the menu button tap effect, then opens the leaderboard through PlayGames.instance.
 */
using UnityEngine;

/// <summary/>
public class LeaderboardCardClick : MenuButtonClick
{
    /// <summary/>
    public override void CardPressed()
    {
        base.CardPressed();
        PlayGames.instance.ShowLeaderboard();
    }
}

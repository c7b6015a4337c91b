/*
 * Runs the base press handling, then starts a game through GameManager.
 */
using UnityEngine;

/// <summary/>
public class PlayCardClick : MenuButtonClick
{
    /// <summary/>
    public override void CardPressed()
    {
        base.CardPressed();
        GameManager.instance.StartGame();
    }
}

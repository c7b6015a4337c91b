/*
 * Counts points in the current game. On update it compares the score with the best kept in
 * PlayerPrefs, stores a higher score, sets the menu mode, and writes both numbers to the texts.
 */
using UnityEngine;
using Assets.Scripts.Statics.Names;

/// <summary/>
public class ScoresManager : MonoBehaviour, GameManager.IGameManager
{
    /// <summary/>
    public TextMesh scoreText;
    /// <summary/>
    public TextMesh bestScoreText;

    private int score;

    /// <summary/>
    public void StartGame()
    {
        score = 0;
    }

    /// <summary/>
    public void AddPoint()
    {
        score++;
    }

    /// <summary/>
    public void UpdateGameScoreObject(GameManager.GameOverModes gameOverMode)
    {
        // GetInt gives 0 when no best is stored, so any first game with a point sets a record; a
        // tie keeps Normal mode.
        var bestScore = PlayerPrefs.GetInt(PrefsNames.BEST_SCORE);
        var menuModeChanger = GetComponent<MenuModeChanger>();
        if (score > bestScore)
        {
            bestScore = score;
            PlayerPrefs.SetInt(PrefsNames.BEST_SCORE, bestScore);
            menuModeChanger.SetMenuMode(MenuModeChanger.MenuModes.NewRecord);
        }
        else
        {
            menuModeChanger.SetMenuMode(MenuModeChanger.MenuModes.Normal);
        }
        scoreText.text = score.ToString();
        bestScoreText.text = bestScore.ToString();
    }

    /// <summary/>
    public void GameOver()
    {
    }

    /// <summary/>
    public void StartRewind()
    {
    }

    /// <summary/>
    public void FinishRewind()
    {
    }
}

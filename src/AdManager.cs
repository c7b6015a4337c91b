/*
 * Shows an ad through Advertisement.Show at game over and does nothing on the other
 * GameManager.IGameManager calls.
 */
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary/>
public class AdManager : MonoBehaviour, GameManager.IGameManager
{
    /// <summary/>
    public void StartGame()
    {

    }

    /// <summary/>
    public void GameOver()
    {
        Advertisement.Show();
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

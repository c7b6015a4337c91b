/*
 * Singleton that drives the round cycle: StartGame, GameOver, a rewind one second after game over,
 * and FinishRewind, each broadcast to the IGameManager component on the deck, menu, lights, ad and
 * camera objects. Two flags gate the steps: a round starts only when over and not rewinding, game
 * over is accepted only in a running round, and FinishRewind acts only while rewinding. Game over
 * also marks each tagged card as over and passes the reason to the scores.
 */
using System;
using UnityEngine;
using Assets.Scripts.Statics.Names;

/// <summary/>
public class GameManager : MonoBehaviour
{

    /// <summary>
    /// Starts true so the first StartGame call can open a round.
    /// </summary>
    bool _isGameOver = true;
    bool _isRewindNow = false;

    /// <summary/>
    public GameObject classDeck;
    /// <summary/>
    public GameObject lightsObject;

    /// <summary/>
    public GameObject MenuGameObject;
    /// <summary/>
    public ConfettiManager ConfettiGameObject;
    /// <summary/>
    public GameObject CameraGameObject;
    /// <summary/>
    public GameObject AdGameObject;

    /// <summary/>
    [NonSerialized]
    public ScoresManager scoresManager;

    GameObject[] ManagersArray;

    /// <summary/>
    public static GameManager instance = null;

    void Awake()
    {
        // The first instance wins; any later copy destroys its whole GameObject.
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    /// <summary/>
    public void Start()
    {
        Application.targetFrameRate = 60;
        scoresManager = MenuGameObject.GetComponent<ScoresManager>();

        // This order is the broadcast order for each phase; every object needs an IGameManager
        // component, or the call on the null result throws.
        ManagersArray = new GameObject[] { classDeck,
            MenuGameObject, lightsObject, AdGameObject, CameraGameObject};
    }

    /// <summary/>
    public void GameOver(GameOverModes gameOverMode)
    {
        if (!_isGameOver && !_isRewindNow)
        {
            _isGameOver = true;
            // Only a row leaving the screen plays the wall sound and shakes the camera.
            if (gameOverMode.Equals(GameOverModes.RowOutOfScreen))
            {
                Assets.Scripts.SoundManager.Instance.PlayWallStrikeSound();
                CameraGameObject.GetComponentInChildren<CameraAnimation>().Shake();
            }

            // Flags each tagged card that has a CardClick so its later presses no longer report to
            // the row.
            var cards = GameObject.FindGameObjectsWithTag(TagsNames.CARD);
            foreach (var card in cards)
            {
                if (card.GetComponent<CardClick>() != null)
                {
                    card.GetComponent<CardClick>().SetGameIsOver(true);
                }
            }
            foreach (var manager in ManagersArray)
            {
                manager.GetComponent<IGameManager>().GameOver();
            }
            // StartRewind sets _isRewindNow at once, so StartGame stays blocked during the
            // one-second wait.
            StartRewind();
            MenuGameObject.GetComponent<ScoresManager>().UpdateGameScoreObject(gameOverMode);
        }
    }

    /// <summary/>
    public void StartGame()
    {
        // A new round cannot start while a rewind is scheduled or running.
        if (_isGameOver && !_isRewindNow)
        {
            _isGameOver = false;

            foreach (var manager in ManagersArray)
            {
                manager.GetComponent<IGameManager>().StartGame();
            }
        }
    }

    /// <summary/>
    public void StartRewind()
    {
        if (_isGameOver)
        {
            _isRewindNow = true;
            // DelayedRewind runs one second later, giving the crash effects time to show.
            Invoke("DelayedRewind", 1);
        }
    }

    /// <summary/>
    public void DelayedRewind()
    {
        _isRewindNow = true;

        foreach (var manager in ManagersArray)
        {
            manager.GetComponent<IGameManager>().StartRewind();
        }
    }

    /// <summary/>
    public void FinishRewind()
    {
        if (_isRewindNow)
        {
            // Confetti plays only when the menu is in NewRecord mode as the rewind ends.
            if (MenuGameObject.GetComponent<MenuModeChanger>().GetMenuMode().Equals(MenuModeChanger.MenuModes.NewRecord))
            {
                ConfettiGameObject.PlayConfetti();
            }

            _isGameOver = true;
            _isRewindNow = false;

            foreach (var manager in ManagersArray)
            {
                manager.GetComponent<IGameManager>().FinishRewind();
            }
            Assets.Scripts.SoundManager.Instance.StartTimer();
        }
    }

    /// <summary/>
    public void RestartGame()
    {

    }

    /// <summary/>
    public bool IsGameOver()
    {
        return _isGameOver;
    }

    /// <summary/>
    public enum GameOverModes
    {
        /// <summary/>
        TapPastByCard,
        /// <summary/>
        MultipleTapOnCard,
        /// <summary/>
        RowOutOfScreen
    }

    /// <summary/>
    public interface IGameManager
    {
        /// <summary/>
        void StartGame();
        /// <summary/>
        void GameOver();
        /// <summary/>
        void StartRewind();
        /// <summary/>
        void FinishRewind();
    }
}

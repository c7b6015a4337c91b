/*
 * Reacts to game phases by setting the main strength of each child wind zone: 0.5 when a round
 * starts, -2 while a rewind runs, and WIND_DOWNTIME_SPEED when it ends. Game over leaves the wind
 * unchanged.
 */
using UnityEngine;

/// <summary/>
public class DustParticlesManager : MonoBehaviour, GameManager.IGameManager
{
    private readonly float WIND_NORMAL_SPEED = 0.5f;
    private readonly float WIND_REWIND_SPEED = -2f;
    /// <summary>
    /// Has no initializer, so it holds the float default 0 and the wind stops after a rewind.
    /// </summary>
    private readonly float WIND_DOWNTIME_SPEED;

    private ParticleSystem[] particleSystems;
    private WindZone[] windZones;
    /// <summary/>
    public GameObject classDeck;

    /// <summary>
    /// Makes repeated StartRewind or FinishRewind calls do nothing until the opposite call happens.
    /// </summary>
    private bool _isRewindNow;

    /// <summary/>
    void Start()
    {
        particleSystems = GetComponentsInChildren<ParticleSystem>();
        windZones = GetComponentsInChildren<WindZone>();
    }

    /// <summary/>
    public void StartGame()
    {
        foreach (var wind in windZones)
        {
            wind.windMain = WIND_NORMAL_SPEED;
        }
    }

    /// <summary/>
    public void GameOver()
    {
    }

    /// <summary/>
    public void StartRewind()
    {
        if (!_isRewindNow)
        {
            _isRewindNow = true;
            foreach (var wind in windZones)
            {
                wind.windMain = WIND_REWIND_SPEED;
            }
        }
    }

    /// <summary/>
    public void FinishRewind()
    {
        if (_isRewindNow)
        {
            _isRewindNow = false;
            foreach (var wind in windZones)
            {
                wind.windMain = WIND_DOWNTIME_SPEED;
            }
        }
    }
}

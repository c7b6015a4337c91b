// Stand-in for Unity's ParticleSystem: no particles, only whether it plays.
namespace UnityEngine;

/// <summary/>
public class ParticleSystem : Component
{
    /// <summary/>
    public MainModule main;
    private float playTime = float.NegativeInfinity;

    /// <summary>
    /// True until main.duration has passed since Play.
    /// </summary>
    public bool isPlaying => Time.time < playTime + main.duration;

    /// <summary/>
    public void Play() => Play(true);

    /// <summary/>
    public void Play(bool withChildren)
    {
        playTime = Time.time;
        if (withChildren)
        {
            foreach (var system in GetComponentsInChildren<ParticleSystem>())
            {
                system.Play(false);
            }
        }
    }

    /// <summary/>
    public void Stop()
    {
        foreach (var system in GetComponentsInChildren<ParticleSystem>())
        {
            system.playTime = float.NegativeInfinity;
        }
    }

    /// <summary/>
    public struct MainModule
    {
        /// <summary/>
        public float duration;
    }
}

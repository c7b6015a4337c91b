/*
 * Starts and stops the first particle system found among the card's children; the lookup happens
 * in Start, and both calls do nothing when no child system exists.
 */
using UnityEngine;
using Assets.Scripts.Statics.Names;

/// <summary/>
public class CardAnimParticles : MonoBehaviour {

    private ParticleSystem ps;

    /// <summary/>
    void Start()
    {
        ps = gameObject.transform.GetComponentInChildren<ParticleSystem>();
    }

    /// <summary/>
    public void StartTapAnimation()
    {
        if (ps != null && !ps.isPlaying)
        {
            // Passing true also plays any nested child particle systems under this one.
            ps.Play(true);
        }
    }

    /// <summary/>
    public void CancelTapAnimation()
    {
        if (ps != null && ps.isPlaying)
        {
            ps.Stop();
        }
    }
	
}

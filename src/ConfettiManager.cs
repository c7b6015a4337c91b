/*
 * Plays two confetti particle systems from its children along with the confetti sound, and can
 * move the effect to a point and back to where it started. The child systems and start position
 * are captured in Start, and both play calls expect at least two child systems.
 */
using UnityEngine;

/// <summary/>
public class ConfettiManager : MonoBehaviour
{
    private ParticleSystem[] confettiSystems;
    private Vector3 _originalPosition;

    private void Start()
    {
        confettiSystems = transform.GetComponentsInChildren<ParticleSystem>();
        _originalPosition = transform.position;
    }

     /// <summary/>
    public void PlayConfetti()
    {
        Assets.Scripts.SoundManager.Instance.PlayConfettiSound();
        PlayFirstConfetti();
        PlaySecondConfetti();
    }

    /// <summary/>
    public void PlayFirstConfetti()
    {
        confettiSystems[0].Play();
    }
    
    /// <summary/>
    public void PlaySecondConfetti()
    {
        confettiSystems[1].Play();
    }

    /// <summary/>
    public void MoveTo(Vector3 coordinates)
    {
        transform.position = coordinates;
    }

    /// <summary/>
    public void MoveToCenter()
    {
        MoveTo(_originalPosition);
    }
}

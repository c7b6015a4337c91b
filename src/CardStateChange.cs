/*
 * Plays a tap effect on a menu card by swapping to the pressed sprite and firing the animator's
 * tap trigger, and reverses it with the release trigger. Each call resets the other trigger so a
 * stale one cannot fire later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary/>
public class CardStateChange : MonoBehaviour {
    /// <summary/>
    public Sprite normalState;
    /// <summary/>
    public Sprite pressedState;
    /// <summary/>
    public Animator animator;

    private int tapHash = Animator.StringToHash("tap");
    private int releaseHash = Animator.StringToHash("release");

    void Start()
    {
    }

    /// <summary/>
    public void StartTapAnimation()
    {
        GetComponentInChildren<SpriteRenderer>().sprite = pressedState;
        animator.ResetTrigger(releaseHash);
        animator.SetTrigger(tapHash);
        // Ends the tap after three seconds if no release arrives.
        StartCoroutine(CancelTapAnimation());

    }

    /// <summary/>
    public void EndTapAnimation()
    {
        GetComponentInChildren<SpriteRenderer>().sprite = normalState;
        animator.ResetTrigger(tapHash);
        animator.SetTrigger(releaseHash);
        // Also cancels that three-second fallback so release is not fired twice.
        StopAllCoroutines();
    }

    private IEnumerator CancelTapAnimation()
    {
        yield return new WaitForSeconds(3);
        EndTapAnimation();
    }
}

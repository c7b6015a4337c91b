/*
 * On a first launch, or with debug set, runs a tutorial: when the first two tracked cards come
 * near the camera it slows the deck and pulses tap circles on both every two seconds, and a press
 * event from either card ends it and speeds the deck up. Update waits for a running round and a
 * set cardStateList, and the trigger runs once because pulseStarted stays true. Start counts
 * launches in PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Statics.Names;

/// <summary/>
public class TutorialManager : MonoBehaviour
{
    /// <summary/>
    public static TutorialManager Instance;
    /// <summary/>
    [HideInInspector]
    public List<CardState> cardStateList;
    /// <summary/>
    public Camera MainCamera;
    /// <summary/>
    public ClassDeckMovement DeckMovement;
    /// <summary/>
    [HideInInspector]
    public bool TutorialStarted;
    private bool pulseStarted;
    private Coroutine pulseCoroutine;

    /// <summary/>
    void Start()
    {
        // GetInt returns 0 for a missing key, so the tutorial starts when no launch has been
        // counted yet.
        if (PlayerPrefs.GetInt(PrefsNames.LAUNCH_COUNT) == 0 || debug)
        {
            TutorialStarted = true;
        }
        PlayerPrefs.SetInt(PrefsNames.LAUNCH_COUNT, PlayerPrefs.GetInt(PrefsNames.LAUNCH_COUNT) + 1);
    }

    /// <summary/>
    public float GetLength()
    {
        // Needs at least two entries in cardStateList before indexing.
        if (cardStateList != null && cardStateList[0] != null && cardStateList[1] != null)
        {
            // Midpoint of the two cards' world positions.
            var midpoint = cardStateList[0].cardClick.transform.position + cardStateList[1].cardClick.transform.position;
            midpoint /= 2f;
            // Squared distance, so the threshold of 30 in Update is a distance of about 5.48
            // units.
            return (MainCamera.transform.position - midpoint).sqrMagnitude;
        }
        return 0f;
    }

    /// <summary/>
    void Update()
    {
        // With no GameManager instance the game-over check is skipped and the trigger logic still
        // runs.
        if (GameManager.instance != null && (GameManager.instance.IsGameOver() || cardStateList == null || !TutorialStarted))
        {
            return;
        }
        if (GetLength() <= 30.0f && !pulseStarted)
        {
            cardStateList[0].cardClick.CardPressedEvent += OnCardPressed;
            cardStateList[1].cardClick.CardPressedEvent += OnCardPressed;
            pulseStarted = true;
            // The deck slows while the player is shown where to tap.
            DeckMovement.SetDeckSpeedState(DeckSpeedEnum.Stopping);
            pulseCoroutine = StartCoroutine(StartPulse());
        }
    }

    /// <summary/>
    public bool debug;

    private void OnCardPressed()
    {
        TutorialStarted = false;
        // The pulse loop would also stop on its next pass, since TutorialStarted is now false.
        StopCoroutine(pulseCoroutine);
        DeckMovement.SetDeckSpeedState(DeckSpeedEnum.SpeedUp);
    }

    private IEnumerator StartPulse()
    {
        while (true)
        {
            if (!TutorialStarted)
            {
                break;
            }
            cardStateList[0].cardClick.PlayTapCircleAnim();
            cardStateList[1].cardClick.PlayTapCircleAnim();

            yield return new WaitForSeconds(2f);
        }
    }

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
        }
        // Keeps the object across scene loads.
        DontDestroyOnLoad(this);
    }
}

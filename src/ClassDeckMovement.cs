/*
 * Slides the deck toward -z each frame and moves rows that pass screenEdge to the back with new
 * numbers; the game ends if such a row was not pressed. Speed follows speedState: held at speed,
 * cut toward zero by acceleration, or raised until it reaches speed and turns Normal. Start
 * records the positions StartGame restores. StartRewind makes Update glide the deck back over
 * rewindTime, then calls GameManager.FinishRewind.
 */
using UnityEngine;

/// <summary/>
public class ClassDeckMovement : MonoBehaviour, GameManager.IGameManager
{
    /// <summary/>
    public RowState[] rows;
    /// <summary/>
    public float speed = 3f;
    /// <summary/>
    public float acceleration = 3f;
    /// <summary/>
    public float rewindTime = 1f;
    /// <summary/>
    public float rowSpacing = 3f;
    /// <summary>
    /// A row whose z falls below this has left the screen.
    /// </summary>
    public float screenEdge = -4f;

    private Vector3 startPosition;
    private Vector3 rewindPosition;
    private float rewindProgress;
    private Vector3[] rowStartPositions;
    private DeckSpeedEnum speedState;
    private float currentSpeed;
    private bool isRewinding;
    private int nextRowNumber;
    private RowState lastRow;

    void Start()
    {
        startPosition = transform.position;
        rowStartPositions = new Vector3[rows.Length];
        for (int i = 0; i < rows.Length; i++)
        {
            rowStartPositions[i] = rows[i].transform.localPosition;
        }
    }

    void Update()
    {
        if (isRewinding)
        {
            Rewind();
        }
        if (GameManager.instance.IsGameOver())
        {
            return;
        }
        if (speedState == DeckSpeedEnum.Normal)
        {
            currentSpeed = speed;
        }
        else if (speedState == DeckSpeedEnum.Stopping)
        {
            // With acceleration 3, Stopping brings a speed of 3 down to 0 in one second and holds
            // it there.
            currentSpeed = System.Math.Max(0, currentSpeed - acceleration * Time.deltaTime);
        }
        else
        {
            currentSpeed += acceleration * Time.deltaTime;
            if (currentSpeed >= speed)
            {
                speedState = DeckSpeedEnum.Normal;
            }
        }
        transform.Translate(0, 0, -currentSpeed * Time.deltaTime);

        foreach (var row in rows)
        {
            // This is world z: with the deck unrotated and starting at z 0, the row at local 6
            // leaves once the deck passes -10, about 3.3 s at speed 3.
            if (row.transform.position.z < screenEdge)
            {
                if (!row.IsPressed())
                {
                    GameManager.instance.GameOver(GameManager.GameOverModes.RowOutOfScreen);
                    return;
                }
                // The row goes rowSpacing behind the last recycled row: the row at 6 comes back at
                // 15 + 3 = 18, keeping the 3-unit gaps.
                row.transform.localPosition = lastRow.transform.localPosition + new Vector3(0, 0, rowSpacing);
                row.LayOut(nextRowNumber++);
                lastRow = row;
            }
        }
    }

    private void Rewind()
    {
        // Clamped to 1 so that the == 1 test is met exactly; with rewindTime 1 at 30 frames a
        // second, this takes about 30 frames.
        rewindProgress = System.Math.Min(1, rewindProgress + Time.deltaTime / rewindTime);
        transform.position = rewindPosition + (startPosition - rewindPosition) * rewindProgress;
        if (rewindProgress == 1)
        {
            isRewinding = false;
            GameManager.instance.FinishRewind();
        }
    }

    /// <summary/>
    public void SetDeckSpeedState(DeckSpeedEnum state)
    {
        speedState = state;
    }

    /// <summary/>
    public void StartGame()
    {
        transform.position = startPosition;
        for (int i = 0; i < rows.Length; i++)
        {
            rows[i].transform.localPosition = rowStartPositions[i];
            rows[i].LayOut(i + 1);
        }
        nextRowNumber = rows.Length + 1;
        lastRow = rows[rows.Length - 1];
        // LayOut replaces litCards with a new list, so the tutorial holds the first row's cards
        // from this layout only.
        TutorialManager.Instance.cardStateList = rows[0].litCards;
        SetDeckSpeedState(DeckSpeedEnum.Normal);
    }

    /// <summary/>
    public void GameOver()
    {
    }

    /// <summary/>
    public void StartRewind()
    {
        rewindPosition = transform.position;
        rewindProgress = 0;
        isRewinding = true;
    }

    /// <summary/>
    public void FinishRewind()
    {
    }
}

/*
 * Handles pointer input on a game card: a press shows the pressed sprite and hides the number, and
 * a second press at a different point before release or exit ends the game as a multiple tap. A
 * valid press sets isHeld and reports to cardState.myRow, and CardPressedEvent fires only when the
 * row's CardPressed returns true. The row side calls onRowPressed, which starts the sinking,
 * tilting and fading TapAnim and turns the collider off half a second later. WipeState puts the
 * card back for a new round.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using Assets.Scripts;
using Assets.Scripts.Statics.Names;

/// <summary/>
public class CardClick : AbstractCard {

    private readonly int LAYER_INPUT = 8;
    private readonly int LAYER_IGNORE_RAYCAST = 2;

    private Color transparent = Color.clear;
    /// <summary/>
    public Color selectedColor;
    /// <summary/>
    public Color stockColor;
    /// <summary/>
    public Sprite normalState;
    /// <summary/>
    public Sprite pressedState;
    /// <summary/>
    public GameCardSprite cardbg;
    /// <summary/>
    public GameObject TapCirclePrefab;
    /// <summary/>
    public bool isHeld = false;
    /// <summary/>
    public bool isRowPressed = false;

    private GameObject tapCirclePrev;
    private GameObject tapCircle;

    private bool isGameOver = false;

    /// <summary/>
    [SerializeField]
    public CardState cardState;

    /// <summary>
    /// Vector3.zero means no press is pending; pointer up and exit both reset it, so only a second
    /// press while one is still held counts as a multiple tap.
    /// </summary>
    private Vector3 prevHitPoint = Vector3.zero;
    /// <summary/>
    public AnimationCurve animCurve;
    private Vector3 originRot = Vector3.zero;
    /// <summary>
    /// Captured once in Start and restored by WipeState after TapAnim has moved the card.
    /// </summary>
    private Vector3 originPos;
    private IEnumerator animation;
    private bool rewindAnim = true;
    [SerializeField]
    private Collider collider;

    private bool playAnim = false;
    private float animProgress = 0;

    void Start()
    {
        originPos = transform.localPosition;
    }

    private void setHeldFalse()
    {
        isHeld = false;
    }

    /// <summary/>
    public void PlayTapCircleAnim()
    {
        var circle = Instantiate(TapCirclePrefab, transform.position + Vector3.up * 0.01f, Quaternion.Euler(-90, 0,0));
        circle.transform.parent = transform;
        circle.GetComponent<ParticleSystem>().Play();
    }

    /// <summary/>
    public delegate void CardPressedDelegate();
    /// <summary/>
    public event CardPressedDelegate CardPressedEvent;

    /// <summary/>
    public override void OnPointerDown(PointerEventData eventData)
    {
        // A card whose row is already cleared ignores further presses.
        if (isRowPressed) return;
        SetCardPressed(true);

        // The hit point is raised 0.01 above the surface so tap circles spawned there draw above
        // the card.
        var hit = eventData.pointerPressRaycast.worldPosition + (Vector3.up * 0.01f);

        // The same point counts as the same press, and after game over no further circles are
        // spawned.
        if (prevHitPoint != Vector3.zero && !isGameOver && prevHitPoint != hit)
        {
            // taps on one card

            tapCirclePrev = Instantiate(TapCirclePrefab, prevHitPoint, Quaternion.Euler(-90, 0, 0));
            tapCirclePrev.transform.parent = transform;
            tapCirclePrev.GetComponent<ParticleSystem>().Play();

            tapCircle = Instantiate(TapCirclePrefab, hit, Quaternion.Euler(-90, 0, 0));
            tapCircle.transform.parent = transform;
            tapCircle.GetComponent<ParticleSystem>().Play();
            // Both circles are removed after the prefab's particle duration.
            Invoke("DestroyTaps", TapCirclePrefab.GetComponent<ParticleSystem>().main.duration);

            // Setting the flag first makes the CardPressed call below skip isHeld and the row
            // notification.
            SetGameIsOver(true);
            GameManager.instance.GameOver(GameManager.GameOverModes.MultipleTapOnCard);
            SoundManager.Instance.PlayMistakeSound();
        }
        else
        { //tap first card
            prevHitPoint = hit;
        }


        // Runs in both branches; after a multiple tap it does nothing because isGameOver is now
        // true.
        CardPressed();
    }

    /// <summary/>
    public override void OnPointerExit(PointerEventData eventData)
    {
        SetCardPressed(false);
        // isHeld stays true for another 0.1 s after the pointer leaves.
        Invoke("setHeldFalse", 0.1f);
        prevHitPoint = Vector3.zero;
    }

    /// <summary/>
    public override void OnPointerUp(PointerEventData eventData)
    {
        SetCardPressed(false);
        Invoke("setHeldFalse", 0.1f);
        prevHitPoint = Vector3.zero;
    }

    private void DestroyTaps()
    {
        if (tapCirclePrev != null)
        {
            Destroy(tapCirclePrev);
        }
        tapCirclePrev = null;

        if (tapCircle != null)
        {
            Destroy(tapCircle);
        }
        tapCircle = null;
    }

    private void CardPressed() { 
        if (!isGameOver)
        {
            isHeld = true;
            // The event fires only if the card has a row and the row's CardPressed returns true;
            // what that result means is decided by RowState.
            if (cardState.myRow != null && cardState.myRow.CardPressed() 
                && CardPressedEvent != null)
            {
                CardPressedEvent();
            }
        }
    }

    private GameObject GetCardDeck()
    {
        return GameObject.Find(GameObjectNames.CARDS_DECK);
    }

    /// <summary/>
    public void onRowPressed()
    {
        isRowPressed = true;
        // DisableCard rechecks isRowPressed, so a reset within this half second leaves the
        // collider on.
        Invoke("DisableCard", .5f);
        cardState.textMeshRenderer.enabled = false;
        // A non-null animation means TapAnim is still running, so a second call does not start
        // another.
        if (animation == null)
        {
            // If the pointer was already released, prevHitPoint is zero and TapAnim skips the
            // tilt.
            animation = TapAnim(prevHitPoint);
            StartCoroutine(animation);
        }
    }

    private void DisableCard()
    {
        if (isRowPressed)
        {
            collider.enabled = false;
        }
    }

    /// <summary/>
    public void WipeState()
    {
        isGameOver = false;
        prevHitPoint = Vector3.zero;
        transform.localRotation = Quaternion.identity;
        transform.localPosition = originPos;
        isRowPressed = false;
        isHeld = false;
        collider.enabled = true;
        DestroyTaps();
        StopAllCoroutines();
        animation = null;
        enabled = true;
        // Drops pending setHeldFalse, DestroyTaps and DisableCard calls so they cannot act on the
        // reset card.
        CancelInvoke();
        cardbg.WipeState();
    }

    /// <summary/>
    public void SetGameIsOver(bool isGameOver)
    {
        this.isGameOver = isGameOver;
    }

    /// <summary>
    /// Tilts toward the pressed point: vector is the XZ offset from the card centre. Offset (0.2,
    /// 0.1) has equal signs, giving z = -27 and x = 54 degrees per unit; (0.2, -0.1) gives z = -27
    /// and x = -54. A zero component leaves no tilt.
    /// </summary>
    private IEnumerator TapAnim(Vector3 hit)
    {
        cardbg.sr.sprite = pressedState;
        float progress = 0;
        var originColor = cardbg.sr.color;

        var originPos = transform.localPosition;
        var animPos = originPos;
        animPos.y -= 1.5f;

        var originRot = Vector3.zero;
        var animRot = originRot;
        var vector = new Vector2(hit.x - transform.position.x, hit.z - transform.position.z);
        // With no recorded press the vector is zero, so neither branch applies and the card only
        // sinks and fades.
        if (hit == Vector3.zero) vector = Vector2.zero;

        if ((vector.x > 0.0 && vector.y > 0.0) || (vector.x < 0.0 && vector.y < 0.0))
        {
            animRot.z = -(vector.y) * 270;
            animRot.x = (vector.x) * 270;
        }
        else if ((vector.x > 0.0 && vector.y < 0.0) || (vector.x < 0.0 && vector.y > 0.0))
        {
            animRot.z = (vector.y) * 270;
            animRot.x = -(vector.x) * 270;
        }

        while (progress < 1)
        {
            var delta = Time.deltaTime;
            // Progress grows by 2 per second, so the loop lasts about half a second at any frame
            // rate.
            progress += 2.0f * delta;
            var value = animCurve.Evaluate(progress);
            var yDelta = delta * value;

            // Alpha falls as the curve value rises, scaled by stockColor's alpha.
            originColor.a = (1 - value) * stockColor.a;
            cardbg.sr.color = originColor;

            // The per-frame move scales with animPos.y, the starting local y minus 1.5.
            transform.Translate(0, animPos.y * yDelta, 0);
            transform.Rotate(animRot.x * yDelta, 0, animRot.z * yDelta);
            yield return null;
        }

        // Clearing the reference lets a later onRowPressed start the animation again.
        animation = null;
    }

    private void SetCardPressed(bool pressed)
    {
        if (pressed)
        {
            cardbg.sr.sprite = pressedState;
            cardState.textMeshRenderer.enabled = false;
        }
        else
        {
            // A card in a cleared row keeps the pressed sprite and hidden number after release.
            if (!isRowPressed)
            {
                cardbg.sr.sprite = normalState;
                cardState.textMeshRenderer.enabled = true;
            }
        }
    }
}

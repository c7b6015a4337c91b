/*
 * Lights two random cards per layout with the row's number and judges presses. Holding a dark card
 * ends the game. The row scores once all its lit cards are held and none is yet marked as
 * row-pressed.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary/>
public class RowState : MonoBehaviour
{
    /// <summary/>
    public CardState[] cards;
    /// <summary/>
    [HideInInspector]
    public List<CardState> litCards = new List<CardState>();

    /// <summary/>
    public void LayOut(int number)
    {
        litCards = new List<CardState>();
        // With four cards, first 2 and an offset of 3 give second (2 + 3) % 4 = 1.
        var first = Random.Range(0, cards.Length);
        // An offset of 1 to Length - 1 always picks another slot than the first.
        var second = (first + Random.Range(1, cards.Length)) % cards.Length;
        for (int i = 0; i < cards.Length; i++)
        {
            // Every card's click state is wiped before relighting, dark cards included.
            cards[i].cardClick.WipeState();
            if (i == first || i == second)
            {
                cards[i].SetEnabled();
                cards[i].SetTextCardNumber(number);
                litCards.Add(cards[i]);
            }
            else
            {
                cards[i].SetDisabled();
            }
        }
    }

    /// <summary/>
    public bool IsPressed()
    {
        return litCards.Exists(card => card.cardClick.isRowPressed);
    }

    /// <summary/>
    public bool CardPressed()
    {
        foreach (var card in cards)
        {
            if (card.cardClick.isHeld && !litCards.Contains(card))
            {
                Assets.Scripts.SoundManager.Instance.PlayMistakeSound();
                GameManager.instance.GameOver(GameManager.GameOverModes.TapPastByCard);
                return false;
            }
        }
        // No point is given while the row already counts as pressed or a lit card is still not
        // held.
        if (IsPressed() || litCards.Exists(card => !card.cardClick.isHeld))
        {
            return false;
        }
        foreach (var card in litCards)
        {
            card.cardClick.onRowPressed();
        }
        GameManager.instance.scoresManager.AddPoint();
        return true;
    }
}

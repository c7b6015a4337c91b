/*
 * Holds a card's number and the renderers that show it. SetTextCardNumber updates both the stored
 * number and the visible text, while SetCardNumber changes only the stored value and returns it.
 * SetEnabled and SetDisabled show or hide the text and background together.
 */
using UnityEngine;

/// <summary/>
public class CardState : MonoBehaviour
{
    private int cardNumber;
    /// <summary/>
    public CardClick cardClick;
    /// <summary/>
    public RowState myRow;
    /// <summary/>
    public TextMesh textMesh;
    /// <summary/>
    public MeshRenderer textMeshRenderer;
    /// <summary/>
    public SpriteRenderer cardBg;

    /// <summary/>
    public void SetTextCardNumber(int number)
    {
        cardNumber = number;
        textMesh.text = number.ToString();
    }

    /// <summary/>
    public int GetCardNumber()
    {
        return cardNumber;
    }

    /// <summary/>
    public int SetCardNumber(int number)
    {
        return cardNumber = number;
    }

    /// <summary/>
    public void SetEnabled()
    {
        textMeshRenderer.enabled = true;
        cardBg.enabled = true;
    }

    /// <summary/>
    public void SetDisabled()
    {
        textMeshRenderer.enabled = false;
        cardBg.enabled = false;
    }
}

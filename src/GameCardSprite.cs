/*
 * Records the sprite renderer's color and sprite and its own local position and rotation in Start,
 * and WipeState puts them back so a card background can be reused after it was changed. WipeState
 * needs Start to have run so sr is set.
 */
using System;
using UnityEngine;

/// <summary/>
public class GameCardSprite : MonoBehaviour
{
    /// <summary/>
    [NonSerialized]
    public SpriteRenderer sr;

    private Color color;
    private Vector3 position;
    private Quaternion rotation;
    /// <summary/>
    [NonSerialized]
    public Sprite sprite;

    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        color = sr.color;
        sprite = sr.sprite;
        position = transform.localPosition;
        rotation = transform.rotation;
    }

    /// <summary/>
    public void WipeState()
    {
        sr.color = color;
        transform.localPosition = position;
        transform.rotation = rotation;
        sr.sprite = sprite;
    }
}

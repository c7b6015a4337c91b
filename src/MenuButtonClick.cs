/*
 * Base for menu cards: a pointer press calls CardPressed, which sends the start-tap message to
 * this object's components, and release or exit sends the end-tap message. Subclasses override
 * CardPressed, calling the base first, to add their action.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Assets.Scripts.Statics.Names;

/// <summary/>
public abstract class MenuButtonClick : AbstractCard
{
    /// <summary/>
    public void OnMouseUpAsButton()
    {
    }

    /// <summary/>
    public override void OnPointerDown(PointerEventData eventData)
    {
        CardPressed();
    }

    /// <summary/>
    public override void OnPointerUp(PointerEventData eventData)
    {
        gameObject.SendMessage(MethodNames.END_TAP_ANIMATION);
    }

    /// <summary/>
    public override void OnPointerExit(PointerEventData eventData)
    {
        gameObject.SendMessage(MethodNames.END_TAP_ANIMATION);
    }

    /// <summary/>
    public virtual void CardPressed()
    {
        gameObject.SendMessage(MethodNames.START_TAP_ANIMATION);
    }
}

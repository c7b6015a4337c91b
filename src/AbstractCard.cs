using UnityEngine;
using UnityEngine.EventSystems;

/// <summary/>
public class AbstractCard : MonoBehaviour, IPointerDownHandler,
    IPointerUpHandler, IPointerExitHandler
{
    /// <summary/>
    public virtual void OnPointerDown(PointerEventData eventData)
    {
    }

    /// <summary/>
    public virtual void OnPointerExit(PointerEventData eventData)
    {
    }

    /// <summary/>
    public virtual void OnPointerUp(PointerEventData eventData)
    {
    }
}

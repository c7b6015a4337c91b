// Stand-in for Unity's IPointerUpHandler.
namespace UnityEngine.EventSystems;

/// <summary/>
public interface IPointerUpHandler
{
    /// <summary/>
    void OnPointerUp(PointerEventData eventData);
}

// Stand-in for Unity's IPointerDownHandler.
namespace UnityEngine.EventSystems;

/// <summary/>
public interface IPointerDownHandler
{
    /// <summary/>
    void OnPointerDown(PointerEventData eventData);
}

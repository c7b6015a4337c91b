// Stand-in for Unity's IPointerExitHandler.
namespace UnityEngine.EventSystems;

/// <summary/>
public interface IPointerExitHandler
{
    /// <summary/>
    void OnPointerExit(PointerEventData eventData);
}

// Stand-in for Unity's PointerEventData: where a touch hit.
namespace UnityEngine.EventSystems;

/// <summary/>
public class PointerEventData
{
    /// <summary/>
    public RaycastResult pointerPressRaycast;
}

// Stand-in for Unity's RaycastResult.
namespace UnityEngine.EventSystems;

/// <summary/>
public struct RaycastResult
{
    /// <summary/>
    public Vector3 worldPosition;
}

// Stand-in for Unity's WindZone: its strength only.
namespace UnityEngine;

/// <summary/>
public class WindZone : Component
{
    /// <summary/>
    public float windMain;
}

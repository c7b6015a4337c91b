// Stand-in for Unity's Behaviour: a component that can be switched off.
namespace UnityEngine;

/// <summary/>
public class Behaviour : Component
{
    /// <summary/>
    public bool enabled = true;
}

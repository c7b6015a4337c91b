// Stand-in for Unity's WaitForSeconds: how long a coroutine waits.
namespace UnityEngine;

/// <summary/>
public class WaitForSeconds
{
    internal readonly float seconds;

    /// <summary/>
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

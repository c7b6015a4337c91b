// Stand-in for Unity's Animator: no animation, only the triggers that are set.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary/>
public class Animator : Behaviour
{
    private static readonly Dictionary<int, string> names = new Dictionary<int, string>();
    /// <summary>
    /// The names of the triggers set and not reset.
    /// </summary>
    public readonly List<string> triggers = new List<string>();

    /// <summary/>
    public static int StringToHash(string name)
    {
        names[name.GetHashCode()] = name;
        return name.GetHashCode();
    }

    /// <summary/>
    public void SetTrigger(int id)
    {
        ResetTrigger(id);
        triggers.Add(names[id]);
    }

    /// <summary/>
    public void ResetTrigger(int id) => triggers.Remove(names[id]);
}

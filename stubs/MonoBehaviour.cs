// Stand-in for Unity's MonoBehaviour: delayed calls and coroutines that the frame loop runs.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

/// <summary/>
public class MonoBehaviour : Behaviour
{
    internal bool started;
    private readonly List<(string method, float time)> invokes = new List<(string, float)>();
    private readonly List<Coroutine> coroutines = new List<Coroutine>();

    /// <summary/>
    public void Invoke(string methodName, float time) => invokes.Add((methodName, Time.time + time));

    /// <summary/>
    public void CancelInvoke() => invokes.Clear();

    /// <summary/>
    public Coroutine StartCoroutine(IEnumerator routine)
    {
        var coroutine = new Coroutine(routine);
        if (coroutine.Step())
        {
            coroutines.Add(coroutine);
        }
        return coroutine;
    }

    /// <summary/>
    public void StopCoroutine(Coroutine routine) => coroutines.Remove(routine);

    /// <summary/>
    public void StopAllCoroutines() => coroutines.Clear();

    internal void RunDue()
    {
        foreach (var invoke in invokes.ToArray())
        {
            if (invoke.time <= Time.time && invokes.Remove(invoke))
            {
                Call(invoke.method);
            }
        }
        foreach (var coroutine in coroutines.ToArray())
        {
            if (coroutines.Contains(coroutine) && coroutine.Due() && !coroutine.Step())
            {
                coroutines.Remove(coroutine);
            }
        }
    }
}

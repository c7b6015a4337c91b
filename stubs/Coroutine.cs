// Stand-in for Unity's Coroutine: a routine stepped once a frame, or after a wait.
using System.Collections;

namespace UnityEngine;

/// <summary/>
public class Coroutine
{
    private readonly IEnumerator routine;
    private int frame;
    private float time;

    internal Coroutine(IEnumerator routine) => this.routine = routine;

    internal bool Due() => Time.frameCount >= frame && Time.time >= time;

    internal bool Step()
    {
        if (!routine.MoveNext())
        {
            return false;
        }
        frame = Time.frameCount + 1;
        time = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
        return true;
    }
}

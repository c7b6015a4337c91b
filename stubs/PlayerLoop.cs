// Stand-in for Unity's frame loop: the host calls it once a frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

/// <summary/>
public static class PlayerLoop
{
    private static float fixedTime;

    /// <summary>
    /// Runs one frame of the given length: Start, FixedUpdate steps, Update, due Invokes and
    /// coroutines, OnGUI.
    /// </summary>
    public static void RunFrame(float deltaTime)
    {
        Time.frameCount++;
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (var behaviour in Behaviours().Where(behaviour => !behaviour.started && behaviour.enabled))
        {
            behaviour.started = true;
            Send(behaviour, "Start");
        }
        for (fixedTime += deltaTime; fixedTime >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime)
        {
            SendAll("FixedUpdate");
        }
        SendAll("Update");
        foreach (var behaviour in Behaviours())
        {
            behaviour.RunDue();
        }
        GUI.labels.Clear();
        SendAll("OnGUI");
    }

    /// <summary>
    /// Destroys every object, as a new launch starts with none.
    /// </summary>
    public static void Clear() => GameObject.all.ToList().ForEach(Object.Destroy);

    private static List<MonoBehaviour> Behaviours()
    {
        return GameObject.all.SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().ToList();
    }

    private static void SendAll(string message) => Behaviours().ForEach(behaviour => Send(behaviour, message));

    private static void Send(MonoBehaviour behaviour, string message)
    {
        if (behaviour.enabled && !behaviour.destroyed)
        {
            behaviour.Call(message);
        }
    }
}

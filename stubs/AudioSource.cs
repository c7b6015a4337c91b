// Stand-in for Unity's AudioSource: it prints the clip it plays.
namespace UnityEngine;

/// <summary/>
public class AudioSource : Behaviour
{
    /// <summary/>
    public void PlayOneShot(AudioClip clip) => System.Console.WriteLine("sound: " + clip.name);
}

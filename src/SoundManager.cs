/*
 * Plays each of four clips as a one-shot on its object's AudioSource and exposes the last awakened
 * instance as Instance for calls such as RowState's mistake sound.
 */
using UnityEngine;

namespace Assets.Scripts
{
    /// <summary/>
    public class SoundManager : MonoBehaviour
    {
        /// <summary/>
        public static SoundManager Instance;
        /// <summary/>
        public AudioClip mistakeClip;
        /// <summary/>
        public AudioClip confettiClip;
        /// <summary/>
        public AudioClip wallStrikeClip;
        /// <summary/>
        public AudioClip timerClip;

        private AudioSource audioSource;

        void Awake()
        {
            Instance = this;
            // The AudioSource must already be on the object when Awake runs, as Scene adds it
            // first; otherwise every play method meets null.
            audioSource = GetComponent<AudioSource>();
        }

        /// <summary/>
        public void PlayMistakeSound()
        {
            audioSource.PlayOneShot(mistakeClip);
        }

        /// <summary/>
        public void PlayConfettiSound()
        {
            audioSource.PlayOneShot(confettiClip);
        }

        /// <summary/>
        public void PlayWallStrikeSound()
        {
            audioSource.PlayOneShot(wallStrikeClip);
        }

        /// <summary/>
        public void StartTimer()
        {
            audioSource.PlayOneShot(timerClip);
        }
    }
}

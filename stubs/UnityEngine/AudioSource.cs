// Stand-in for the Unity engine: plays no sound; it keeps every clip asked for, and plays each for
// its length in real time, not scaled time.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public readonly List<AudioClip> played = new List<AudioClip>();
        float until;

        public bool isPlaying { get { return Host.realtime < until; } }

        public void PlayOneShot(AudioClip sound)
        {
            played.Add(sound);
            until = Math.Max(until, Host.realtime + (sound == null ? 0 : sound.length));
        }

        public void Play()
        {
            if (clip != null) PlayOneShot(clip);
        }

        public void Stop()
        {
            until = 0;
        }
    }
}

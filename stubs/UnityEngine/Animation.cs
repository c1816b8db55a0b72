// Stand-in for the Unity engine: shows no motion; it keeps the clip that plays and every clip
// started. Asking again for the clip that plays does not start it again.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        public string playing;
        public readonly List<string> played = new List<string>();
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public bool Play(string animation)
        {
            if (playing != animation) played.Add(animation);
            playing = animation;
            return true;
        }

        public void Stop(string name)
        {
            if (playing == name) playing = null;
        }

        public AnimationState this[string name]
        {
            get
            {
                if (!states.ContainsKey(name)) states[name] = new AnimationState();
                return states[name];
            }
        }
    }

    public class AnimationState
    {
        public WrapMode wrapMode;
    }

    public enum WrapMode { Default = 0, Once = 1, Loop = 2 }
}

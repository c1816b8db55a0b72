// Stand-in for the Unity engine: a key is down in the frame after the host queued it.
namespace UnityEngine
{
    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Host.keys.Contains(key); }
    }

    public enum KeyCode { None = 0, Escape = 27 }
}

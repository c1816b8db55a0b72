// Stand-in for the Unity engine: the screen's size in pixels, which the host may set.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 1024, height = 768;
    }
}

// Stand-in for the Unity engine: a phone's busy indicator, which does nothing here.
namespace UnityEngine
{
    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }

        public static void StartActivityIndicator() { }
    }

    public enum AndroidActivityIndicatorStyle { Large = 0 }
}

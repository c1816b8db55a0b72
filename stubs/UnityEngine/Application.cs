// Stand-in for the Unity engine: no scenes are here, so a load, a page or a quit is only kept for
// the host. The host sets the scene that is open.
namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName = "";

        public static void LoadLevel(string name) { Host.loads.Add(name); }

        public static void LoadLevel(int index) { Host.loads.Add(index); }

        public static void OpenURL(string url) { Host.urls.Add(url); }

        public static void Quit() { Host.quit = true; }
    }
}

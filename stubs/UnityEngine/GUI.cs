// Stand-in for the Unity engine: immediate-mode GUI that records what it draws for the host, and
// lets the host's queued click press the first button whose rect on the screen holds it.
namespace UnityEngine
{
    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static GUISkin skin;

        public static bool Button(Rect position, string text, GUIStyle style = null)
        {
            Rect shown = Host.Draw("Button", position, text, null, style);
            if (Host.click == null || !shown.Contains(Host.click.Value)) return false;
            Host.click = null;
            return true;
        }

        public static void Box(Rect position, string text)
        {
            Host.Draw("Box", position, text, null, null);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Host.Draw("DrawTexture", position, null, image, null);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Host.Draw("Label", position, text, null, style);
        }
    }
}

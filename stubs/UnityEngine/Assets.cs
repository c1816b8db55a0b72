// Stand-in for the Unity engine: the assets and plain components that the scene hands the scripts.
// There is no art or sound here; each only has a name, and a clip the length it plays for.
namespace UnityEngine
{
    public class Texture : Object { }

    public class GUISkin : Object { }

    public class GUIStyle
    {
        public string name;
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class GUITexture : Behaviour { }

    public class Collider : Component { }
}

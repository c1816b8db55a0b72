// Stand-in for the Unity engine: flat ground whose height the host sets.
namespace UnityEngine
{
    public class Terrain : Behaviour
    {
        public float height;

        public static Terrain activeTerrain { get { return (Terrain)FindObjectOfType(typeof(Terrain)); } }

        public float SampleHeight(Vector3 worldPosition) { return height; }
    }
}

// Stand-in for the Unity engine: where an object stands and which way it faces (no hierarchy).
namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 forward { get { return rotation * Vector3.forward; } }
    }
}

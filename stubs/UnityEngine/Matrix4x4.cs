// Stand-in for the Unity engine: a placement in space, kept as its three axes and its offset.
namespace UnityEngine
{
    public struct Matrix4x4
    {
        Vector3 right, up, forward, offset;

        public static Matrix4x4 identity { get { return TRS(Vector3.zero, Quaternion.identity, Vector3.one); } }

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            Matrix4x4 m;
            m.right = q * new Vector3(s.x, 0, 0);
            m.up = q * new Vector3(0, s.y, 0);
            m.forward = q * new Vector3(0, 0, s.z);
            m.offset = pos;
            return m;
        }

        public Vector3 MultiplyPoint3x4(Vector3 p)
        {
            return right * p.x + up * p.y + forward * p.z + offset;
        }
    }
}

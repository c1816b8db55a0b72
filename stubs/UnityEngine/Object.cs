// Stand-in for the Unity engine (no engine is here): the base of everything a scene holds.
using System;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            obj.destroyed = true;
            if (obj is GameObject) Host.objects.Remove((GameObject)obj);
            else if (obj is Component) ((Component)obj).gameObject.components.Remove((Component)obj);
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Host.objects)
                if (go.activeSelf)
                    foreach (Component c in go.components)
                        if (type.IsInstanceOfType(c)) return c;
            return null;
        }
    }
}

// Stand-in for the Unity engine: a part of a GameObject, with Unity 4's audio and animation shortcuts.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public AudioSource audio { get { return (AudioSource)GetComponent("AudioSource"); } }
        public Animation animation { get { return (Animation)GetComponent("Animation"); } }

        public Component GetComponent(string type)
        {
            return gameObject.components.Find(c => c.GetType().Name == type);
        }

        // Calls the named method on every script of the object, with the argument where it takes one.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in gameObject.components.ToArray())
                Host.Call(c, methodName, value);
        }
    }
}

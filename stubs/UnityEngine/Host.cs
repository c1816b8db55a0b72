// Stand-in for the Unity engine: the host's part. It runs frames as the engine would (Awake and
// Start at a script's first frame, then Update, the coroutines that are due and OnGUI), takes
// clicks and keys, keeps what the scripts drew, loaded and opened, and resets between runs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<Drawn> drawn = new List<Drawn>();
        public static readonly List<object> loads = new List<object>();
        public static readonly List<string> urls = new List<string>(), log = new List<string>();
        public static bool quit;
        public static float realtime;
        public static int frameCount;
        internal static Vector3? click;
        internal static readonly List<KeyCode> keys = new List<KeyCode>();
        static readonly List<KeyCode> queuedKeys = new List<KeyCode>();
        static readonly List<Coroutine> routines = new List<Coroutine>();

        public class Drawn
        {
            public string kind, text;
            public Rect rect;
            public Texture texture;
            public GUIStyle style;
            public GUISkin skin;

            public override string ToString()
            {
                return kind + " " + rect + (texture != null ? " " + texture.name : "") + (string.IsNullOrEmpty(text) ? "" : " \"" + text + "\"");
            }
        }

        public static void Click(float x, float y) { click = new Vector3(x, y, 0); }

        public static void Key(KeyCode key) { queuedKeys.Add(key); }

        public static void Run(float seconds)
        {
            for (int i = 0; i < (int)(seconds * 60 + 0.5f); i++) Frame();
        }

        /// <summary>
        /// Each frame moves a fixed step, 1/60 s by default, while Unity's frame time varies from
        /// frame to frame.
        /// </summary>
        public static void Frame(float seconds = 1f / 60)
        {
            frameCount++;
            realtime += seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            keys.Clear();
            keys.AddRange(queuedKeys);
            queuedKeys.Clear();
            List<MonoBehaviour> scripts = objects.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour s in scripts)
                if (Runs(s) && !s.awoken) { s.awoken = true; Call(s, "Awake"); }
            foreach (MonoBehaviour s in scripts)
                if (Runs(s) && !s.started) { s.started = true; Call(s, "Start"); }
            foreach (MonoBehaviour s in scripts)
                if (Runs(s)) Call(s, "Update");
            // A frame's float clock may fall a hair short of a wait's end; the tolerance keeps the
            // wait to its frame.
            foreach (Coroutine c in routines.ToArray())
                if (c.frame < frameCount && Time.time >= c.at - 1e-4f) Step(c);
            drawn.Clear();
            foreach (MonoBehaviour s in scripts)
                if (Runs(s))
                {
                    GUI.matrix = Matrix4x4.identity;
                    GUI.skin = null;
                    // OnGUI runs once a frame here, while Unity calls it several times a frame,
                    // once for each GUI event such as layout and repaint.
                    Call(s, "OnGUI");
                }
            click = null;
        }

        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            drawn.Clear();
            loads.Clear();
            urls.Clear();
            log.Clear();
            keys.Clear();
            queuedKeys.Clear();
            click = null;
            quit = false;
            realtime = 0;
            frameCount = 0;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Screen.width = 1024;
            Screen.height = 768;
            Application.loadedLevel = 0;
            Application.loadedLevelName = "";
            PlayerPrefs.DeleteAll();
        }

        static bool Runs(MonoBehaviour s)
        {
            return !s.destroyed && !s.gameObject.destroyed && s.gameObject.activeSelf && s.enabled;
        }

        internal static void Call(Component target, string method, object value = null)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
                m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            routines.Add(c);
            Step(c);
            return c;
        }

        // Runs a coroutine to its next yield; a coroutine of a destroyed object stops.
        static void Step(Coroutine c)
        {
            // Deactivating the owner's object does not stop its coroutine here, unlike Unity,
            // where it does.
            if (c.owner.destroyed || c.owner.gameObject.destroyed || !c.routine.MoveNext())
            {
                routines.Remove(c);
                return;
            }
            WaitForSeconds wait = c.routine.Current as WaitForSeconds;
            c.at = Time.time + (wait == null ? 0 : wait.seconds);
            c.frame = frameCount;
        }

        internal static Rect Draw(string kind, Rect r, string text, Texture texture, GUIStyle style)
        {
            Vector3 a = GUI.matrix.MultiplyPoint3x4(new Vector3(r.x, r.y, 0));
            Vector3 b = GUI.matrix.MultiplyPoint3x4(new Vector3(r.x + r.width, r.y + r.height, 0));
            Drawn d = new Drawn { kind = kind, rect = new Rect(a.x, a.y, b.x - a.x, b.y - a.y), text = text, texture = texture, style = style, skin = GUI.skin };
            drawn.Add(d);
            return d.rect;
        }
    }
}

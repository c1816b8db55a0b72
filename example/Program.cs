/*
 * Builds the Main_Menu scene by hand and drives it through Host. Each new GameObject joins
 * Host.objects, so Host.Frame finds every script on it and calls its messages by name. Fields are
 * filled before the first frame because Awake and Start run in that frame. Results are read back
 * from shared state: Host.drawn for the last frame's GUI, the audio and animation records,
 * PlayerPrefs and Host.loads. The Play click comes after a frame has drawn the button, because the
 * click point is taken from that drawing.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: the host's part for the Main_Menu scene on the engine stand-in. It fills the scene's
/// objects as the inspector would, runs frames, prints what is drawn and what the creature does,
/// then clicks Play and prints the scene that opens.
/// </summary>
public static class Program
{
    public static void Main()
    {
        PlayerPrefs.SetInt("Music", 1);
        PlayerPrefs.SetInt("FX", 1);

        GameObject menuObject = new GameObject("Menu");
        mainmenu menu = menuObject.AddComponent<mainmenu>();
        menu.drawtexture = new Texture { name = "title" };
        menu.playbtn = new GUIStyle { name = "play" };
        menu.ratebtn = new GUIStyle { name = "rate" };
        menu.morebtn = new GUIStyle { name = "more" };
        menu.sound1 = new AudioClip { name = "click" };
        // Component.audio looks the source up by type name each time it is used, so adding the
        // source after the script still works.
        menuObject.AddComponent<AudioSource>();

        GameObject musicObject = new GameObject("Music");
        musicObject.AddComponent<bgmusic>().bgmusicaud = new AudioClip { name = "theme", length = 60 };
        AudioSource music = musicObject.AddComponent<AudioSource>();

        GameObject target = new GameObject("Target");
        target.tag = "target4";
        // The creature starts at the origin, so the printed distance starts at 40.
        target.transform.position = new Vector3(0, 0, 40);

        GameObject creature = new GameObject("Predator");
        PredatorMenu predator = creature.AddComponent<PredatorMenu>();
        predator.myTransform = creature.transform;
        predator.firesound = new AudioClip { name = "fire" };
        predator.Spitfire = new GameObject("Flames").AddComponent<ParticleSystem>();
        Animation animation = creature.AddComponent<Animation>();
        AudioSource voice = creature.AddComponent<AudioSource>();

        Host.Frame();
        Console.WriteLine("Main_Menu draws:");
        foreach (Host.Drawn d in Host.drawn)
            Console.WriteLine("  " + d + (d.style != null ? " style " + d.style.name : ""));
        Console.WriteLine("Music: " + (music.isPlaying ? "playing " + music.played.Last().name : "silent"));

        for (int second = 1; second <= 11; second++)
        {
            // Run(1) is 60 frames of 1/60 s each.
            Host.Run(1);
            Console.WriteLine(string.Format("{0,2} s: creature at {1}, {2:F1} from its target, {3}{4}{5}, shake {6}",
                second, creature.transform.position, (target.transform.position - creature.transform.position).magnitude,
                animation.playing, predator.Spitfire.isPlaying ? ", flames" : "", voice.played.Count > 0 ? ", fire sound played" : "",
                PlayerPrefs.GetInt("shake")));
        }

        Rect play = Host.drawn.First(d => d.style == menu.playbtn).rect;
        // The click waits for the next frame's OnGUI, where GUI.Button takes it if the point lies
        // inside the button's rect.
        Host.Click(play.x + play.width / 2, play.y + play.height / 2);
        Host.Frame();
        Console.WriteLine("Play clicked: " + (Host.loads.Count == 0 ? "nothing opened yet" : Host.loads.Last()));
        Host.Run(1);
        Console.WriteLine("One second later the scene that opens: " + Host.loads.Last());
    }
}

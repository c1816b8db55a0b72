/*
 * Runs a timed hunt in one level: a hint screen with a Start button, then a countdown from
 * time_Limit seconds and a killed-of-animal counter. It also draws pause and failed panels, in
 * 1024×768 units scaled to the screen. Update drives the outcome. When killed reaches animal, the
 * countdown freezes and a coroutine sets missionsuccess after three seconds; if the countdown
 * reaches zero first, gameover is set. The state is held in public static fields that any script
 * can change, and Start resets them on each scene load.
 */
using UnityEngine;
using System.Collections;

public class guiscript : MonoBehaviour
{
    public Vector3 scale;
    public float originalWidth = 1024;
    public float originalHeight = 768;
    /// <summary>
    /// Not assigned in this class; these are the two lines drawn on the hint screen.
    /// </summary>
    public static string hint;
    public static string headhint;
    public static bool pause;
    public static bool resume;
    public static bool gameover;
    public static bool missionsuccess;
    /// <summary>
    /// True while the hint, pause or failed screen covers play, and false during play. This class
    /// sets it but never reads it.
    /// </summary>
    public static bool gamgui = true;
    public static bool dir = false;// for direction of player rotation
    public GUIStyle empty;
    public GUIStyle btnstyle;
    public GUIStyle homestyle;
    public GUIStyle resumestyle;
    public GUIStyle retrystyle;
    public GUIStyle nextstyle;
    public GUIStyle startstyle;
    public GUIStyle textstyle;
    public GUIStyle menustyle;
    public GUIStyle pause1;
    public GUIStyle timer;
    public GUIStyle fire;// fire box 
    public Texture pausetext;
    public Texture bg;
    public Texture pausedtext;
    public Texture completedtext;
    public Texture failedtext;
    public Texture hintbg;
    public Texture bar;
    public int loadlevel;
    public int savedlevel;
    /// <summary>
    /// Time.time, truncated to whole seconds, at the moment Start was pressed.
    /// </summary>
    int startTime;
    private int timeCount;

    public static bool time = true;

    /// <summary>
    /// Length of the countdown in seconds.
    /// </summary>
    public static int time_Limit = 15;
    public static bool addstatus = true;// for save level
    private bool showads = true;
    public static bool start = true;

    /// <summary>
    /// Success needs killed to equal animal exactly. Both are static, so any script can change
    /// them.
    /// </summary>
    public static int animal = 4;
    public static int killed = 0;


    /// <summary>
    /// Statics outlive scene loads, so each flag, the kill count and the saved level are reset
    /// before the first Update.
    /// </summary>
    void Start()
    {
        showads = true;
        start = true;
        pause = false;
        resume = true;
        gameover = false;
        missionsuccess = false;
        gamgui = true;
        killed = 0;
        time = true;
        dir = false;
        loadlevel = Application.loadedLevel;
        savedlevel = PlayerPrefs.GetInt("levels");
        addstatus = true;

    }

    // Update is called once per frame
    void Update()
    {
        // Escape is also the Android back key, so the back key quits the app.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

        // Checked every frame. Clearing time freezes timeCount at its last shown value, so no game
        // over can follow a win.
        if (killed == animal)
        {
            time = false;
            StartCoroutine(waitcomplete());
        }
        if (start == true)
        {
            // While the hint screen is shown, startTime follows the clock so that the countdown
            // starts from the press of Start. For example, startTime=12 and Time.time 20.4 gives
            // 15-(20-12)=7.
            startTime = (int)Time.time;
        }
        else if (time == true)
        {
            // The truncating cast makes the display step once per whole second. With time_Limit
            // 15, the countdown hits 0 fifteen seconds after Start. Time.time does not advance
            // while timeScale is 0, so paused time is not counted.
            timeCount = ((int)Time.time - startTime);
            timeCount = time_Limit - timeCount;
            // Time has run out before the kill target was reached: the hunt is lost.
            if (timeCount <= 0)
            {
                gameover = true;
            }
        }
    }



    void OnGUI()
    {
        scale.x = Screen.width / originalWidth; // calculate hor scale
        scale.y = Screen.height / originalHeight; // calculate vert scale
        scale.z = 1;
        var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        // Until Start is pressed, Update keeps moving startTime forward, so the hint screen uses
        // none of the time limit.
        if (start == true)
        {
            GUI.DrawTexture(new Rect(originalWidth / 2 - 366, originalHeight / 2 - 237, 733, 474), hintbg);
            GUI.Label(new Rect(originalWidth / 2 - 275, originalHeight / 2 - 40, 700, 100), hint, textstyle);
            GUI.Label(new Rect(originalWidth / 2 - 275, originalHeight / 2, 700, 100), headhint, textstyle);
            if (GUI.Button(new Rect(originalWidth / 2 - 150, originalHeight / 2 + 110, 300, 100), string.Empty, startstyle))
            {
                start = false;
                gamgui = false;
            }

        }
        if (start == false)
        {
            if (resume == true)
            {
                GUI.DrawTexture(new Rect(originalWidth / 2 - 500, 80, 250, 80), bar);
                GUI.DrawTexture(new Rect(originalWidth / 2 - 500, 160, 250, 80), bg);
                // Draws the seconds left and, below the bar, the kills so far as for example "2 /
                // 4".
                GUI.Label(new Rect(135, 175, 256, 128), timeCount.ToString(), timer);
                GUI.Label(new Rect(135, 100, 256, 128), killed.ToString() + " / " + animal.ToString(), timer);
                if (GUI.Button(new Rect(originalWidth - 100, 80, 80, 80), string.Empty, pause1))
                {
                    gamgui = true;
                    pause = true;
                    resume = false;
                    // Freezes scaled time, which also stops the countdown in Update.
                    Time.timeScale = 0;

                }
            }
            if (pause == true)
            {
                GUI.DrawTexture(new Rect(originalWidth / 2 - 366, originalHeight / 2 - 237, 637, 540), pausedtext);
                // Each leaving path puts timeScale back to 1, because it carries over into the
                // next scene.
                if (GUI.Button(new Rect(originalWidth / 2 - 220, originalHeight / 2 + 80, 333, 109), string.Empty, menustyle))
                {
                    gamgui = false;
                    pause = false;
                    resume = true;
                    Time.timeScale = 1;
                    Application.LoadLevel("LevelSelection");
                }
                if (GUI.Button(new Rect(originalWidth / 2 - 220, originalHeight / 2 - 10, 333, 109), string.Empty, retrystyle))
                {
                    gamgui = false;
                    pause = false;
                    resume = true;
                    Time.timeScale = 1;
                    Application.LoadLevel(Application.loadedLevel);
                }
                if (GUI.Button(new Rect(originalWidth / 2 - 220, originalHeight / 2 - 100, 333, 109), string.Empty, resumestyle))
                {
                    gamgui = false;
                    pause = false;
                    resume = true;
                    Time.timeScale = 1;
                }
            }
            if (gameover == true)
            {
                resume = false;
                gamgui = true;
                if (showads == true)
                {
                    showads = false;
                }
                GUI.DrawTexture(new Rect(originalWidth / 2 - 366, originalHeight / 2 - 237, 637, 540), failedtext);
                if (GUI.Button(new Rect(originalWidth / 2 - 220, originalHeight / 2 - 100, 333, 109), string.Empty, retrystyle))
                {
                    Application.LoadLevel(Application.loadedLevel);
                }
                if (GUI.Button(new Rect(originalWidth / 2 - 220, originalHeight / 2 + 10, 333, 109), string.Empty, menustyle))
                {
                    gamgui = false;
                    pause = false;
                    resume = true;
                    Time.timeScale = 1;
                    Application.LoadLevel("LevelSelection");
                }
            }
        }
        // Restores the matrix saved above so other OnGUI scripts draw unscaled.
        GUI.matrix = svMat;
    }
    /// <summary>
    /// WaitForSeconds counts scaled time, so the three seconds do not pass while paused. Clearing
    /// gameover lets success win if a timeout had already been flagged.
    /// </summary>
    IEnumerator waitcomplete()
    {
        yield return new WaitForSeconds(3);
        missionsuccess = true;
        gameover = false;
    }
    /// <summary>
    /// Uses the key "levels". PlayerPrefs keys are case-sensitive, so this is a separate value from
    /// the "Levels" key in gui.
    /// </summary>
    void Locking()
    {
        if (loadlevel > savedlevel)
        {
            PlayerPrefs.SetInt("levels", loadlevel);
        }

    }
}

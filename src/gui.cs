/*
 * Draws the in-level touch overlay: a pause button, plus pause, game-over and level-complete
 * panels. All of it is laid out in a fixed 1024×768 space that is scaled to the real screen. The
 * public static flags pause, resume, gameover and missioncomplete are the shared state: any script
 * can raise gameover or missioncomplete, and OnGUI reacts on its next pass. Awake and Start reset
 * those flags and timeScale, so a freshly loaded scene never opens paused or ended. On level
 * complete it records unlock progress in PlayerPrefs "completedLevels", and Next raises "Levels"
 * before reloading the scene.
 */
using UnityEngine;

public class gui : MonoBehaviour
{
    Vector3 scale;
    /// <summary>
    /// True while the pause panel is drawn; time is stopped for as long as it stays true.
    /// </summary>
    public static bool pause;
    public Texture gamepaused;
    public GUIStyle pausebtn;
    public GUIStyle resumebtn;
    public GUIStyle menubtn;
    public GUIStyle retrybtn;
    public GUIStyle textStyle;
    public GameObject movejoystick;
    /// <summary>
    /// Gates the pause button. Every panel clears it, so the pause button cannot be pressed over a
    /// panel.
    /// </summary>
    public static bool resume = true;
    public GameObject minimap;

    public GUIStyle style;
    /// <summary>
    /// Makes the loadlevel increment in the level-complete block happen once, even though OnGUI
    /// runs several times per frame.
    /// </summary>
    public static bool addstatus = true;
    public Texture gameovertex;
    /// <summary>
    /// Only read and cleared here. The level-complete block clears it, so if both flags are set,
    /// level complete is the panel left on screen from the next pass on.
    /// </summary>
    public static bool gameover;
    public GUIStyle style1;
    public static bool missioncomplete;
    public Texture levelcpomplete;
    public GUIStyle textstyle1;
    public GUIStyle nextlevelsbtn;// next level in missioncomplete
    /// <summary>
    /// Holds the PlayerPrefs "Levels" value at load time, and levellock compares loadlevel against
    /// it.
    /// </summary>
    public int savelevel;// saveing level
    /// <summary>
    /// The build index of this scene. The level-complete block bumps it once.
    /// </summary>
    public int loadlevel;// loaded level   
    /// <summary>
    /// These are the reference layout units; every Rect below is given in them, not in screen
    /// pixels.
    /// </summary>
    private float originalWidth = 1024;
    private float originalHeight = 768;
    bool level;
    /// <summary>
    /// Guards the one-time write of "completedLevels" in the level-complete block.
    /// </summary>
    private bool showads = true;
    public AudioClip sound2;
    public GUITexture btn_GUITexture;



    /// <summary>
    /// Unity static fields survive scene loads. Without this reset, a level reloaded from a panel
    /// would open paused or on game over. timeScale also persists across LoadLevel, so it is set
    /// back to 1 here.
    /// </summary>
    void Awake()
    {
        level = false;
        missioncomplete = false;
        showads = true;
        
        gameover = false;
        Time.timeScale = 1;
        movejoystick.SetActive(true);
        minimap.SetActive(true);
        pause = false;
        resume = true;
        loadlevel = Application.loadedLevel;
        savelevel = PlayerPrefs.GetInt("Levels");
        addstatus = true;
    }
    /// <summary>
    /// Repeats Awake's reset and, once per scene load, starts the HeyzapAds SDK and calls the
    /// interstitial request helper.
    /// </summary>
    void Start()
    {
        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        GoogleMobileAdsDemoScript.RequestInterstitial();
        level = false;
        showads = true;
        
        gameover = false;
        Time.timeScale = 1;
        movejoystick.SetActive(true);
        minimap.SetActive(true);
        pause = false;
        resume = true;
        loadlevel = Application.loadedLevel;
        savelevel = PlayerPrefs.GetInt("Levels");
        addstatus = true;
    }



    private void OnGUI()
    {
        // For example, a 2048×1536 screen gives a scale of 2×2, so the 90-unit pause button is
        // drawn 180 pixels wide. Dividing an int width by a float field yields a float, so
        // fractions are kept.
        scale.x = Screen.width / originalWidth; // calculate hor scale
        scale.y = Screen.height / originalHeight; // calculate vert scale
        scale.z = 1;
        var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        if (resume)
        {
            // Top-right corner: with 1024 units of width, x is 924.
            if (GUI.Button(new Rect(originalWidth - 100, 80, 90, 90), string.Empty, pausebtn))
            {
                pause = true;
                resume = false;
                // With timeScale at 0, scaled game time stops, but OnGUI keeps running, so the
                // panel's buttons still respond.
                Time.timeScale = 0;//this method is used to pause game
                audio.PlayOneShot(sound2);
                HZInterstitialAd.show();
            }
        }
        if (pause == true)
        {
            minimap.SetActive(false);
            movejoystick.SetActive(false);
            // 512 − 369.5 = 142.5, which centres the 739-wide panel horizontally. The game-over
            // and level-complete panels reuse this Rect.
            GUI.DrawTexture(new Rect(originalWidth / 2 - 369.5f, originalHeight / 2 - 285, 739, 570), gamepaused);
            GUI.Label(new Rect(originalWidth / 2 - 50, originalHeight / 2 - 270, 100, 150), "Game " + " Pause", style);

            // Retry loads the scene named "1level", not the current scene index. timeScale is
            // restored first because it would otherwise stay at 0 in the new scene.
            if (GUI.Button(new Rect(originalWidth / 2 - 80, originalHeight / 2 - 60, 151, 151), string.Empty, retrybtn))
            {

                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                    Handheld.StartActivityIndicator();
                Time.timeScale = 1;
               
                audio.PlayOneShot(sound2);
                Application.LoadLevel("1level");
            }
            // Undoes each step taken by the pause button.
            if (GUI.Button(new Rect(originalWidth / 2 + 8, originalHeight / 2 + 80, 151, 151), string.Empty, resumebtn))
            {
                pause = false;
                resume = true;
                Time.timeScale = 1;
                movejoystick.SetActive(true);
                minimap.SetActive(true);
                audio.PlayOneShot(sound2);
            }

            // timeScale is left at 0 here; mainmenu's Awake and Start set it back to 1.
            if (GUI.Button(new Rect(originalWidth / 2 - 160, originalHeight / 2 + 80, 152, 151), string.Empty, menubtn))
            {


                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                    Handheld.StartActivityIndicator();
                audio.PlayOneShot(sound2);
                Application.LoadLevel("Main_Menu");
            }

        }

        if (gameover == true)
        {
            
            // Forced off on every pass so that neither the pause button nor the pause panel can
            // appear over game over.
            resume = false;
            pause = false;
            minimap.SetActive(false);
            movejoystick.SetActive(false);
            GUI.DrawTexture(new Rect(originalWidth / 2 - 369.5f, originalHeight / 2 - 285, 739, 570), gamepaused);
            GUI.Label(new Rect(originalWidth / 2 - 50, originalHeight / 2 - 270, 100, 150), "Game " + " Over", style);


            if (GUI.Button(new Rect(originalWidth / 2 + 8, originalHeight / 2, 151, 151), string.Empty, retrybtn))
            {
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                Handheld.StartActivityIndicator();
                Time.timeScale = 1;
               
                audio.PlayOneShot(sound2);
                Application.LoadLevel("1level");
            }
            if (GUI.Button(new Rect(originalWidth / 2 - 160, originalHeight / 2, 152, 151), string.Empty, menubtn))
            {


                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                    Handheld.StartActivityIndicator();
                audio.PlayOneShot(sound2);
                Application.LoadLevel("Main_Menu");
            }
            GoogleMobileAdsDemoScript.ShowInterstitial();
        }
        if (missioncomplete == true)
        {
            minimap.SetActive(false);
            movejoystick.SetActive(false);
            resume = false;
            pause = false;
            gameover = false;
            // Hides the GUITexture button while the result panel is up.
            btn_GUITexture.enabled = false;
            GUI.DrawTexture(new Rect(originalWidth / 2 - 369.5f, originalHeight / 2 - 285, 739, 570), levelcpomplete);
            GUI.Label(new Rect(originalWidth / 2 - 50, originalHeight / 2 - 270, 100, 150), "Level" + " Complete", style);
            // Runs only on the first pass. In scene "1level", for a current "Levels" of n from 1
            // to 4, "completedLevels" becomes n+1 if it is not already above n. Example: Levels 2
            // with completedLevels 1 writes 3. If completedLevels is already 5, replaying level 2
            // leaves it at 5, so progress never drops. "Levels" does not change between the
            // checks, so at most one branch writes. Values outside 1–4 write nothing.
            if (showads)
            {
                if (Application.loadedLevelName == "1level")
                {
                    if (PlayerPrefs.GetInt("Levels") == 1)
                    {
                        if (PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
                        {
                            PlayerPrefs.SetInt("completedLevels", 2);
                        }
                    }
                    if (PlayerPrefs.GetInt("Levels") == 2)
                    {
                        if (PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
                        {
                            PlayerPrefs.SetInt("completedLevels", 3);
                        }
                    }
                     if (PlayerPrefs.GetInt("Levels") == 3)
                    {
                        if (PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
                        {
                            PlayerPrefs.SetInt("completedLevels", 4);
                        }
                    }
                     if (PlayerPrefs.GetInt("Levels") == 4)
                    {
                        if (PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
                        {
                            PlayerPrefs.SetInt("completedLevels", 5);
                        }
                    }
                }
                showads = false;
            }
            if (GUI.Button(new Rect(originalWidth / 2 - 160, originalHeight / 2, 152, 151), string.Empty, menubtn))
            {
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                Handheld.StartActivityIndicator();
                Application.LoadLevel("levelselection1");
            }
            // Raises "Levels" by one (2 becomes 3) and reloads the same scene index.
            // levelcontroller reads "Levels" at Start to pick the spawn point and animal group.
            if (GUI.Button(new Rect(originalWidth / 2 + 8, originalHeight / 2, 152, 151), string.Empty, nextlevelsbtn))
            {
                
                Time.timeScale = 1;
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
                Handheld.StartActivityIndicator();
                PlayerPrefs.SetInt("Levels",PlayerPrefs.GetInt("Levels")+1);
                audio.PlayOneShot(sound2);                
                Application.LoadLevel(Application.loadedLevel);
            }
            if (addstatus)
            {
                loadlevel = loadlevel + 1;
                addstatus = false;
            }
            GoogleMobileAdsDemoScript.ShowInterstitial();
        }

    }
    /// <summary>
    /// Writes "Levels" only when loadlevel is higher than the value read at load, so the saved
    /// level can only go up.
    /// </summary>
    void levellock()
    {
        if (loadlevel > savelevel)
        {
            PlayerPrefs.SetInt("Levels", loadlevel);
        }

    }
}

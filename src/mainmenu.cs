/*
 * Draws the main menu: a logo image, a Play button, and two buttons that open store pages in the
 * external browser. All of it is laid out in 1024×768 units and scaled to the screen. Awake and
 * Start set timeScale to 1, because gui's pause-panel Menu button loads this scene with time still
 * stopped.
 */
using UnityEngine;
using System.Collections;

public class mainmenu : MonoBehaviour
{
    // Use this for initialization
    Vector3 scale;
    public Texture drawtexture;
    public GUIStyle playbtn;
    public GUIStyle morebtn;
    public GUIStyle ratebtn;
    public AudioClip sound1;
    float originalWidth = 1024;
    float originalHeight = 768;

    void Awake()
    {
        Time.timeScale = 1;
    }

    void Start()
    {
        Time.timeScale = 1;
    }

    void OnGUI()
    {
        scale.x = Screen.width / originalWidth; // calculate hor scale
        scale.y = Screen.height / originalHeight; // calculate vert scale
        scale.z = 1;
        var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        GUI.DrawTexture(new Rect(10, 10, 519, 332), drawtexture);
        // Bottom-right Play button, with its corner at 782, 518 in layout units.
        if (GUI.Button(new Rect(originalWidth / 2 + 270, originalHeight - 250, 233, 233), string.Empty, playbtn))
        {
            StartCoroutine(waitforloading());
        }
        if (GUI.Button(new Rect(5,originalHeight - 120, 100,100), string.Empty, ratebtn))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.play.dragon.simulator");
        }
        if (GUI.Button(new Rect(110, originalHeight - 120, 100, 100), string.Empty, morebtn))
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
        }

        GUI.matrix = svMat;
    }
    /// <summary>
    /// Plays the click sound, then waits one second so it is heard before LoadLevel replaces the
    /// scene. WaitForSeconds uses scaled time, so this wait finishes only because Awake has already
    /// set timeScale to 1.
    /// </summary>
    IEnumerator waitforloading()
    {
        audio.PlayOneShot(sound1);
        yield return new WaitForSeconds(1);
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        Application.LoadLevel("levelselection1");
    }
}

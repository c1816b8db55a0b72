/*
 * At scene start, reads PlayerPrefs "Levels" and sets up the matching level. It moves the player
 * to that level's spawn point, enables only that level's animal group and disables the other spawn
 * points. Only the values 1 to 4 are handled. Any other value, including the 0 that GetInt returns
 * when the key is missing, leaves every object as the scene placed it. gui's Next button raises
 * "Levels" and reloads the scene, which leads back into this Start.
 */
using UnityEngine;

public class levelcontroller : MonoBehaviour {

    // Use this for initialization
    public GameObject level1playerPoint;
    public GameObject level2playerPoint;
    public GameObject level3playerPoint;
    public GameObject level4playerPoint;
    public GameObject level1animals;
    public GameObject level2animals;
    public GameObject level3animals;
    public GameObject level4animals;
    public GameObject player; 
    public float originalWidth = 1024;
    public float originalHeight = 768;
	void Start () {
        Debug.Log(PlayerPrefs.GetInt("Levels"));
        // These are independent ifs, but "Levels" is not written between them, so at most one
        // branch runs.
        if (PlayerPrefs.GetInt("Levels") == 1)
        {
            // Copying both position and rotation makes the player start facing the way the spawn
            // point faces.
            player.transform.position = level1playerPoint.transform.position;
            player.transform.rotation = level1playerPoint.transform.rotation;
            level1animals.SetActive (true);
            level2animals.SetActive (false);
            level3animals.SetActive (false);
            level4animals.SetActive (false);
            // Re-enabled in case the player was inactive in the scene.
            player.SetActive (true);
            // The chosen level's own spawn point stays active; only the other three are switched
            // off.
            level2playerPoint.SetActive (false);
            level3playerPoint.SetActive (false);
            level4playerPoint.SetActive (false);
        }
        if (PlayerPrefs.GetInt("Levels") == 2)
        {
            player.transform.position = level2playerPoint.transform.position;
            player.transform.rotation = level2playerPoint.transform.rotation;
            level1animals.SetActive (false);
            level2animals.SetActive (true);
            level3animals.SetActive (false);
            level4animals.SetActive (false);
            player.SetActive (true);
            level1playerPoint.SetActive (false);
            level3playerPoint.SetActive (false);
            level4playerPoint.SetActive (false);
        }
        if (PlayerPrefs.GetInt("Levels") == 3)
        {
             
            player.transform.position = level3playerPoint.transform.position;
            player.transform.rotation = level3playerPoint.transform.rotation;
            level1animals.SetActive (false);
            level2animals.SetActive (false);
            level3animals.SetActive (true);
            level4animals.SetActive (false);
            player.SetActive (true);
            level1playerPoint.SetActive (false);
            level2playerPoint.SetActive (false);
            level4playerPoint.SetActive (false);
        }
        if (PlayerPrefs.GetInt("Levels") == 4)
        {

            player.transform.position = level4playerPoint.transform.position;
            player.transform.rotation = level4playerPoint.transform.rotation;
            level1animals.SetActive (false);
            level2animals.SetActive (false);
            level3animals.SetActive (false);
            level4animals.SetActive (true);
            player.SetActive (true);
            level1playerPoint.SetActive (false);
            level2playerPoint.SetActive (false);
            level3playerPoint.SetActive (false);
        }
	}

}

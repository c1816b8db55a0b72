using UnityEngine;

/// <summary>
/// Draws the player and enemy health bars. The same script serves both, and the object name decides
/// which value drains.
/// </summary>
public class health : MonoBehaviour
{
    public Transform mytransform;
    public Texture healthbar;
    public Texture healthbg;
    // Shared by the player's and the enemy's instance, so each draws the other's real health.
    private static float playerhealth;
    private static float enemyhealth;
    public Texture healthbar1;
    public Texture healthbg1;
    Vector3 scale;
    private float originalWidth = 1024;
    private float originalHeight = 768;
    public GameObject AI;
    // Use this for initialization
    void Start()
    {
        playerhealth = 200;
        enemyhealth = 200;


    }

    // Update is called once per frame
    void Update()
    {

        // Health drops by 0.2 each frame while attacked, so 200 lasts 1000 frames, about 17 s at
        // 60 fps. The drain rate depends on the frame rate.
        if (movement.isAttacked)
        {
            if (gameObject.name == "Player")
            {
                Debug.Log("def");
                // Health stops just below zero. From then on, while still attacked, "die" is
                // requested every frame.
                if (playerhealth >= 0)
                {
                    playerhealth = playerhealth - 0.2f;
                    Debug.Log(playerhealth + "playerhealth");
                }
                else if (playerhealth <= 0)
                {
                    mytransform.animation.Play("die");
                }
            }
            else if (gameObject.name == "Enemy")
            {
                if (enemyhealth >= 0)
                {
                    enemyhealth = enemyhealth - 0.2f;
                }
                else if (enemyhealth <= 0)
                {

                    mytransform.animation.Play("die");

                }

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

        // above right corner rectangle
        GUI.DrawTexture(new Rect(originalWidth / 2 + 200, originalHeight / 2 - 300, 200, 50), healthbg);
        // Bar width equals the health value in 1024-wide units. At 200 it fills the 200-wide
        // background, and at 100 it covers half.
        GUI.DrawTexture(new Rect(originalWidth / 2 + 200, originalHeight / 2 - 300, playerhealth, 50), healthbar);
        //above left corner rectangle
        GUI.DrawTexture(new Rect(originalWidth / 2 - 300, originalHeight / 2 - 300, 200, 50), healthbg1);
        GUI.DrawTexture(new Rect(originalWidth / 2 - 300, originalHeight / 2 - 300, enemyhealth, 50), healthbar1);

        GUI.matrix = svMat; // restore matrix
    }
}

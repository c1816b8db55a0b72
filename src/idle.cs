using UnityEngine;

public class idle : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Requested every frame, so idle is the clip asked for on this object each frame.
        animation.Play("idle");

    }
}

using UnityEngine;

public class collisionenter : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag=="Player")
		{
			// The flag is static on score, so it stays set after the player leaves the zone.
			score.doublescore=true;
			Debug.Log("adsfadsf");
		}
	}
}

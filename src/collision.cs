using UnityEngine;

public class collision : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only objects tagged Player are logged. Every other collider entering the trigger is ignored.
	/// </summary>
	void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag=="Player")
		{
			Debug.Log("abc");
	}
	}
}

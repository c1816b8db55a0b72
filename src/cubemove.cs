using UnityEngine;

/// <summary>
/// Has no behaviour; both of its methods are empty.
/// </summary>
public class cubemove : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		 
		
	}
}

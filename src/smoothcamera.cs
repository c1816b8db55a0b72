/*
 * Follows the enemy on x and z while keeping its own height.
 */
using UnityEngine;

public class smoothcamera : MonoBehaviour {

	public Transform enemy;
	
	void Update () {
		transform.position= new Vector3(enemy.position.x,transform.position.y,enemy.position.z);
	}
}

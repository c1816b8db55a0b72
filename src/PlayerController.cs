using UnityEngine;

/// <summary>
/// Player of the fight scene (its controls are not in these sources): its health, drained by the enemies'
/// bursts, whether it is dead, and the name of the enemy that engaged it last.
/// </summary>
public class PlayerController : MonoBehaviour {

	public static float playerhealth;
	public static bool playerDeath;
	public static string enemyname;
}

using UnityEngine;

/// <summary>
/// Set by the player's gun (not in these sources) once a bullet hits; PredatorFighting2 then hunts the
/// player.
/// </summary>
public class BulletHit : MonoBehaviour {

	public static bool hitbullet;
}

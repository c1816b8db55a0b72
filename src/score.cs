using UnityEngine;

/// <summary>
/// Score of the game; collisionenter sets doublescore when the player enters its zone.
/// </summary>
public class score : MonoBehaviour {

	public static bool doublescore;
}

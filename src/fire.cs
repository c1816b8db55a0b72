using UnityEngine;

/// <summary>
/// Set by an enemy when it dies in the fight scene.
/// </summary>
public class fire : MonoBehaviour {

	public static bool playerdeath;
}

using UnityEngine;

/// <summary>
/// Player's health in the creature hunt, drained by PredatorFighting2.
/// </summary>
public class PlayerHealth : MonoBehaviour {

	public static float playerhealth;
}

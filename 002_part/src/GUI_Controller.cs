using UnityEngine;

/// <summary>
/// Game-over flag of the creature hunt, set by the player's scripts (not in these sources). While it is set,
/// PredatorFighting2 neither moves nor drains, and hides its health bar.
/// </summary>
public class GUI_Controller : MonoBehaviour {

	public static bool gameover;
}

using UnityEngine;

/// <summary>
/// Creatures killed in the creature hunt; PredatorFighting2 counts each death.
/// </summary>
public class DragonCounter : MonoBehaviour {

	public static int killeddragon;
}

using UnityEngine;

/// <summary>
/// Head hit box (not in these sources): headtext shows "Head Shoot" until PredatorFighting2 clears it.
/// </summary>
public class Hit_Head : MonoBehaviour {

	public static bool headtext;
}

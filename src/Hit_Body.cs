using UnityEngine;

/// <summary>
/// Body hit box (not in these sources): name is the tag of the creature hit, hitbody marks a fresh hit and
/// bodytext shows "Body Shoot" until PredatorFighting2 clears it.
/// </summary>
public class Hit_Body : MonoBehaviour {

	public static new string name;
	public static bool hitbody;
	public static bool bodytext;
}

using UnityEngine;

/// <summary>
/// Player's movement (not in these sources): isAttacked drains the health bars in health.
/// </summary>
public class movement : MonoBehaviour {

	public static bool isAttacked;
}

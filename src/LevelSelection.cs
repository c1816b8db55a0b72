using UnityEngine;

/// <summary>
/// Day or night for the level-select screens. By night they draw the night texture and open the
/// "_N" scenes.
/// </summary>
public class LevelSelection : MonoBehaviour {

	public static bool day = true;
}

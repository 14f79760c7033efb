using UnityEngine;

/// <summary>
/// The player's level in the shop: what a win saved under "levelMap", 1 for a new player.
/// </summary>
public class LevelController : MonoBehaviour {
	public static int level;

	void Awake () {
		level = PlayerPrefs.GetInt ("levelMap", 1);
	}
}

using UnityEngine;

/// <summary>
/// Sets up a level as it starts: the player object, and the level and map that the level select
/// saved under "Level" and "Map".
/// </summary>
public class StartGameController : MonoBehaviour {
	public static GameObject Player;
	public static int level;
	public static int typeMap;

	void Awake () {
		Player = GameObject.FindGameObjectWithTag ("Player");
		level = PlayerPrefs.GetInt ("Level");
		typeMap = PlayerPrefs.GetInt ("Map");
	}
}

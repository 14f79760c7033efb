using UnityEngine;

/// <summary>
/// The player's coins, zone, level and map unlocks. Loaded on wake and written back when the app
/// quits or pauses and when the scene that holds it ends, so that they outlive a scene change,
/// under the keys that the win also writes. currentScene is not saved.
/// </summary>
public class SaveVariables : MonoBehaviour {
	public static int coin;
	public static int currentScene;
	public static int zone;
	public static int level;
	public static int unlockMap1;
	public static int unlockMap2;
	public static int unlockMap3;

	void Awake () {
		coin = PlayerPrefs.GetInt ("coin");
		zone = PlayerPrefs.GetInt ("zone", 1);
		level = PlayerPrefs.GetInt ("levelMap", 1);
		unlockMap1 = PlayerPrefs.GetInt ("unlockMap1", 1);
		unlockMap2 = PlayerPrefs.GetInt ("unlockMap2");
		unlockMap3 = PlayerPrefs.GetInt ("unlockMap3");
	}

	void OnApplicationQuit () {
		Write ();
	}

	void OnApplicationPause () {
		Write ();
	}

	void OnDestroy () {
		Write ();
	}

	void Write () {
		PlayerPrefs.SetInt ("coin", coin);
		PlayerPrefs.SetInt ("zone", zone);
		PlayerPrefs.SetInt ("levelMap", level);
		PlayerPrefs.SetInt ("unlockMap1", unlockMap1);
		PlayerPrefs.SetInt ("unlockMap2", unlockMap2);
		PlayerPrefs.SetInt ("unlockMap3", unlockMap3);
		PlayerPrefs.Save ();
	}
}

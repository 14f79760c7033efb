using UnityEngine;

/// <summary>
/// The player's setting for vibration, on by default.
/// </summary>
public class SettingSoundGame : MonoBehaviour {
	public static bool Vibrate = true;
}

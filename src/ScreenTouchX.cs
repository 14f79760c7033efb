using UnityEngine;

/// <summary>
/// The touch controls. isControll is set while a tutorial panel holds them.
/// </summary>
public class ScreenTouchX : MonoBehaviour {
	public bool wakeup;
	public static bool isControll;
}

using UnityEngine;

/// <summary>
/// Whether the upgrade tabs show their "new" dot.
/// </summary>
public class NotificationController : MonoBehaviour {
	public static bool NotificationUpgrade;
}

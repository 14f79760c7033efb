using UnityEngine;

/// <summary>
/// While mangetActive is set, coins and fuel in magnet range fly to the player.
/// </summary>
public class SupportController : MonoBehaviour {
	public bool mangetActive;
}

using UnityEngine;

/// <summary>
/// The boss bar's portrait, chosen by the boss type.
/// </summary>
public class DrawGuiBoss : MonoBehaviour {
	public int typeBoss;
}

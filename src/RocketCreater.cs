using UnityEngine;

/// <summary>
/// The hero's rocket gun fires while isFire is set, at targets less than range units ahead.
/// </summary>
public class RocketCreater : MonoBehaviour {
	public static bool isFire;
	public static float range = 30;
}

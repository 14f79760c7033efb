using UnityEngine;

/// <summary>
/// The power-ups bought before a run and the counters of the run.
/// </summary>
public class PropsStarPlayer : MonoBehaviour {
	public static bool isPowerHealth;
	public static bool isPowerCoin;
	public static bool isPowerMagnet;
	public static bool isPowerDamage;
	public static int coin;
	public static int coinMission46;
	public static int enemy;
	public static int enemyMission32;
	public static int jumpMission50;
	public static int jetPack;

	/// <summary>
	/// The run is over: the counters go back to 0 and the power-ups are used up.
	/// </summary>
	public static void resetProps () {
		coin = 0;
		coinMission46 = 0;
		enemy = 0;
		enemyMission32 = 0;
		jumpMission50 = 0;
		jetPack = 0;
		isPowerHealth = false;
		isPowerCoin = false;
		isPowerMagnet = false;
		isPowerDamage = false;
	}
}

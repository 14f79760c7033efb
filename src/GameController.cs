using UnityEngine;

/// <summary>
/// The level's state: won, over, paused, and the jetpack energy that the pre-run shop hands in.
/// The statics outlive the scene, so Start clears the win and game-over flags for the new level.
/// </summary>
public class GameController : MonoBehaviour {
	public static bool isWin;
	public static bool isGameOver;
	public static float jetpackEnergy;
	public bool isPause;
	public GameObject dialogComplete;

	void Start () {
		isWin = false;
		isGameOver = false;
	}

	public void ActiveComplete () {
		dialogComplete.SetActive (true);
	}
}

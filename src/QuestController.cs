using UnityEngine;

/// <summary>
/// Quest n is done when arrQuest[n-1] is set. Callers set the flag first, then call CompleteQuest,
/// which saves the quest under "Quest" + n and shows the notice. Awake reads the saved quests back.
/// </summary>
public class QuestController : MonoBehaviour {
	public static bool[] arrQuest = new bool[45];
	public UILabel notice;

	void Awake () {
		for (int i = 0; i < arrQuest.Length; i++) {
			arrQuest [i] = PlayerPrefs.GetInt ("Quest" + (i + 1)) == 1;
		}
	}

	/// <summary>
	/// type is where the quest was done: 1 in a run, 2 in the shop.
	/// </summary>
	public void CompleteQuest (int id, int type) {
		PlayerPrefs.SetInt ("Quest" + id, 1);
		notice.text = "Quest " + id + " complete!";
		notice.gameObject.SetActive (true);
	}
}

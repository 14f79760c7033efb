/*
 * Holds the shared static tutorial state, index, index_Tut and isFail, which InsMapTutorial reads
 * and advances. Start resets both indexes and sets isTutorial. Update ends the tutorial: once
 * index is 7, it schedules CompleteMission after 3 seconds and sets index to 8, so the call is
 * scheduled only once.
 */
using UnityEngine;

public class TutorialController : MonoBehaviour {
	public static int index = 0;
	public ScreenTouchX touchX;
	public UILabel UItext;
	public static bool isTutorial;
	public static bool isFail;
	public static int index_Tut= 0;
	public GameObject GameOver;
	// Use this for initialization
	void Start () {
		index_Tut = 0;
		index = 0;
		isTutorial = true;
	}
	public void CompleteMission ()
	{
		Application.LoadLevel ("Menu");
		isTutorial = false;
		
		PlayerPrefs.SetInt ("Tutorial", 1);
		PlayerPrefs.Save ();
	}
	public void Complete1(){
		index = 1;
	}
	public void Gameover ()
	{
		GameOver.SetActive (true);
		Camera.main.GetComponent<MyCameraMove> ().MapController.GetComponent<MapController> ().stopMap ();
	}
	// Update is called once per frame
	void Update () {
		// Cases 0 to 6 do nothing, and indexes of 99 or more skip the switch entirely.
		if(index <99)
		{
			switch (index) {
			case 0:
				break;
			case 1:
				break;
			case 2:
				
				break;
			case 3:

				break;
			case 4:

				break;
			case 5:
				break;
			case 6:
				break;
			case 7:
				Invoke("CompleteMission",3);
				index =8;
				break;
			}
		}
	}
}

/*
 * Holds one tutorial panel per step, with none for step 2 and two for step 13. SwitchTut first
 * hides every panel through SetDefault, then shows the panel for the given step. A value other
 * than 1 or 3 to 14 matches no case and leaves the panels as they were.
 */
using UnityEngine;

public class NPCController : MonoBehaviour {
	public GameObject pane1;
	public GameObject pane3;
	public GameObject pane4;
	public GameObject pane5;
	public GameObject pane6;
	public GameObject pane7;
	public GameObject pane8;
	public GameObject pane9;
	public GameObject pane10;
	public GameObject pane11;
	public GameObject pane12;
	public GameObject pane13;
	public GameObject pane13_1;
	public GameObject pane14;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The null checks skip unassigned panels. pane13_1 is reached only when pane13 is assigned.
	/// </summary>
	public void SetDefault(){
		if (pane1 != null) {
			pane1.SetActive(false);

		}
		
		if (pane3 != null) {
			pane3.SetActive(false);
			
		}
		if (pane4 != null) {
			pane4.SetActive(false);
			
		}
		if (pane5 != null) {
			pane5.SetActive(false);
			
		}
		if (pane6 != null) {
			pane6.SetActive(false);
			
		}
		if (pane7 != null) {
			pane7.SetActive(false);
			
		}
		if (pane8 != null) {
			pane8.SetActive(false);
			
		}
		if (pane9 != null) {
			pane9.SetActive(false);
			
		}
		if (pane10 != null) {
			pane10.SetActive(false);
			
		}
		if (pane11 != null) {
			pane11.SetActive(false);
			
		}
		if (pane12 != null) {
			pane12.SetActive(false);
			
		}
		if (pane13 != null) {
			pane13.SetActive(false);
			pane13_1.SetActive(false);

		}
		if (pane14 != null) {
			pane14.SetActive(false);
			
		}
	}
	/// <summary>
	/// SetActive is called here without a null check, so the panel fields for any step that is
	/// passed must be assigned.
	/// </summary>
	public void SwitchTut(int type){
		switch (type) {
			
		case 1:
			SetDefault();
			pane1.SetActive(true);
			break;

		case  3:
			SetDefault();
			pane3.SetActive(true);
			break;
		case  4:
			SetDefault();
			pane4.SetActive(true);
			break;
		case  5:
			SetDefault();
			pane5.SetActive(true);
			break;
		case  6:
			SetDefault();
			pane6.SetActive(true);
			break;
		case  7:
			SetDefault();
			pane7.SetActive(true);
			break;
		case  8:
			SetDefault();
			pane8.SetActive(true);
			break;
		case  9:
			SetDefault();
			pane9.SetActive(true);
			break;
		case  10:
			SetDefault();
			pane10.SetActive(true);
			break;
		case  11:
			SetDefault();
			pane11.SetActive(true);
			break;

		case  12:
			SetDefault();
			pane12.SetActive(true);
			break;
		case  13:
			SetDefault();
			pane13.SetActive(true);
			pane13_1.SetActive(true);
			break;
		case  14:
			SetDefault();
			pane14.SetActive(true);
			break;

				
		}
	}
}

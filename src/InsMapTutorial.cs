/*
 * Acts as a road segment of the tutorial map that reacts when an object tagged MainCamera enters
 * its 2D trigger. On entry it clones the next road piece ahead of parent and destroys itself.
 * Depending on the static TutorialController.index and isFail, it either respawns the current
 * step's obstacle or advances index and index_Tut and spawns the next one. The start segment
 * handles only index 0. Other segments walk indexes 0 and 2 to 6, and index 1 is turned into 2 by
 * the road choice at the end.
 */
using UnityEngine;

public class InsMapTutorial : MonoBehaviour
{
	/// <summary>
	/// Prefab cloned ahead of parent on each entry. Its rotation is reused for every spawned
	/// object.
	/// </summary>
	public GameObject road;
	/// <summary>
	/// Marks the first segment, which places the next road only 40 units ahead and reacts only at
	/// index 0.
	/// </summary>
	public bool isStart;
	/// <summary>
	/// Reference point: every spawn position is an offset from its position.
	/// </summary>
	public GameObject parent;
	public GameObject box;
	public GameObject trap;
	public GameObject quaiDoi;
	public GameObject quaiNgu;
	public GameObject coinTut;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	/// <summary>
	/// Sets the Tutorial pref to 1 and calls Save, so the finished flag persists across sessions.
	/// </summary>
	public void CompleteMission ()
	{
		Application.LoadLevel ("Menu");
		TutorialController.isTutorial = false;
		
		PlayerPrefs.SetInt ("Tutorial", 1);
		PlayerPrefs.Save ();
	}
	/// <summary>
	/// Only colliders tagged MainCamera count, and each segment reacts once because it destroys
	/// itself.
	/// </summary>
	void OnTriggerEnter2D(Collider2D collider){
		if (collider.tag == "MainCamera") {
			Debug.Log(TutorialController.index);
			if(isStart){
				Instantiate(road,new Vector3(parent.transform.position.x + 40,parent.transform.position.y,parent.transform.position.z),road.transform.rotation);
				Destroy(gameObject);
				// At index 0, a failure spawns a trap 200 units ahead and clears isFail. A success
				// moves index to 1 and index_Tut to 2.
				if(TutorialController.index==0)
				{
					if(TutorialController.isFail){
						Instantiate(trap,new Vector3(parent.transform.position.x + 200,parent.transform.position.y-3,parent.transform.position.z),road.transform.rotation);

						TutorialController.isFail =false;
						TutorialController.index_Tut=1;
					}
					else
					{
						TutorialController.index_Tut=2;
						TutorialController.index =1;
					}
				}
			}
			else{
				// Each step below either respawns its obstacle while isFail is set, or advances
				// index and index_Tut together and spawns the next obstacle 460 units ahead with y
				// lowered by 1. Traps are lowered by 3 and placed 440 ahead.
				if(TutorialController.index==0)
				{
					if(TutorialController.isFail){
						TutorialController.index_Tut =1;

						TutorialController.isFail =false;
						Instantiate(trap,new Vector3(parent.transform.position.x + 440,parent.transform.position.y-3,parent.transform.position.z),road.transform.rotation);
					}
					else
					{
						TutorialController.index_Tut=2;
						TutorialController.index =1;
					}
				}
				else if(TutorialController.index ==2)
				{
					if(TutorialController.isFail){
						TutorialController.index_Tut=2;
					}
					else
					{
						TutorialController.index_Tut=3;
						TutorialController.index =3;
						Instantiate(quaiDoi,new Vector3(parent.transform.position.x + 460,parent.transform.position.y-1,parent.transform.position.z),road.transform.rotation);

					}
				}
				else if(TutorialController.index == 3)
				{
					if(TutorialController.isFail){
						TutorialController.index_Tut =3;
						
						Instantiate(quaiDoi,new Vector3(parent.transform.position.x + 460,parent.transform.position.y-1,parent.transform.position.z),road.transform.rotation);
						TutorialController.isFail =false;
					}
					else
					{
						// From step 3 on, advancing sets isFail true, so the new obstacle stays in
						// failed state until other code clears isFail. While it stays true, the
						// next entry respawns the same obstacle.
						TutorialController.index_Tut=4;
						TutorialController.index =4;
						Instantiate(box,new Vector3(parent.transform.position.x + 460,parent.transform.position.y-1,parent.transform.position.z),road.transform.rotation);
						TutorialController.isFail =true;
					}

				}
				else if(TutorialController.index ==4)
				{
					if(TutorialController.isFail){
						TutorialController.index_Tut =4;
						Instantiate(box,new Vector3(parent.transform.position.x + 460,parent.transform.position.y-1,parent.transform.position.z),road.transform.rotation);
					}
					else
					{
						TutorialController.index =5;
						TutorialController.index_Tut=5;
						Instantiate(quaiNgu,new Vector3(parent.transform.position.x + 460,parent.transform.position.y-1,parent.transform.position.z),road.transform.rotation);
						TutorialController.isFail =true;
							
					}

				}
				else if(TutorialController.index ==5)
				{
					if(TutorialController.isFail){
						TutorialController.index_Tut =5;
						Instantiate(quaiNgu,new Vector3(parent.transform.position.x + 460,parent.transform.position.y-1,parent.transform.position.z),road.transform.rotation);
					}
					else
					{
						TutorialController.index_Tut=6;
						TutorialController.index =6;
						Instantiate(coinTut,new Vector3(parent.transform.position.x + 460,parent.transform.position.y-1,parent.transform.position.z),road.transform.rotation);
						TutorialController.isFail =true;

					}

				}
				else if(TutorialController.index ==6)
				{
					if(TutorialController.isFail){
						TutorialController.index_Tut =6;
						Instantiate(coinTut,new Vector3(parent.transform.position.x + 460,parent.transform.position.y-1,parent.transform.position.z),road.transform.rotation);
					}
					else
					{
						// Index 7 is the value at which TutorialController.Update schedules
						// CompleteMission.
						TutorialController.index_Tut=7;
						TutorialController.index =7;
					}
					
				}

				// The road is chosen after the index update. Index 1, or index 2 with isFail set,
				// gets the far road at 330, resets index to 2 and clears isFail. Every other case
				// gets 285. Example: a success at index 0 sets index 1, so the 330 road is placed
				// and index becomes 2.
				if(TutorialController.index !=1 && !(TutorialController.index==2 &&TutorialController.isFail)){
					Instantiate(road,new Vector3(parent.transform.position.x + 285,parent.transform.position.y,parent.transform.position.z),road.transform.rotation);
				}
				else{
					Instantiate(road,new Vector3(parent.transform.position.x + 330,parent.transform.position.y,parent.transform.position.z),road.transform.rotation);
					TutorialController.index =2;
					TutorialController.isFail =false;

				}
				// Destroyed after spawning, so this segment fires only once.
				Destroy(gameObject);
			}
		}
	}
}

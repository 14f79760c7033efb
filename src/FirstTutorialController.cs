/*
 * Runs a step-by-step first tutorial whose progress is kept in PlayerPrefs. Start checks
 * TutComplete and either hides the NPC or calls SwitchTut. For the current step, SwitchTut turns
 * off the BoxCollider on every active object, enables only that step's collider, and asks
 * NPCController to show the matching panel. Step 15 saves TutComplete instead. After each call the
 * NPC is hidden and, unless the step is 15, shown again half a second later through Invoke. The
 * step number lives in a public static field, so other code can change it before calling SwitchTut
 * again.
 */
using UnityEngine;

public class FirstTutorialController : MonoBehaviour
{
	/// <summary>
	/// Must carry an NPCController, which SwitchTut fetches on every call.
	/// </summary>
	public GameObject NPC;
	/// <summary>
	/// One collider per step, enabled on its own during that step. No field exists for step 2.
	/// </summary>
	public BoxCollider colliders1;
	public BoxCollider colliders3;
	public BoxCollider colliders4;
	public BoxCollider colliders5;
	public BoxCollider colliders6;
	public BoxCollider colliders7;
	public BoxCollider colliders8;
	public BoxCollider colliders9;
	public BoxCollider colliders10;
	public BoxCollider colliders11;
	public BoxCollider colliders12;
	public BoxCollider colliders13;
	public BoxCollider colliders14;
	/// <summary>
	/// Static, so its value is shared by all instances. Start sets it from the saved flag, and
	/// SwitchTut sets it true again.
	/// </summary>
	public static bool isFirstTut;
	/// <summary>
	/// Static, so the step outlives this component. A value of 0 means it has not yet been read
	/// from PlayerPrefs.
	/// </summary>
	public static int indexFirstTut;

	NPCController npcController;
	void Start ()
	{
		// Any stored value other than 1 starts the tutorial, including the default 0 when the key
		// is missing.
		int tutComplete =PlayerPrefs.GetInt ("TutComplete", 0);
		if (tutComplete == 1) {
			isFirstTut = false;
		} else {
			isFirstTut = true;
		}

		if (isFirstTut) {
			SwitchTut();
		}
		else{
			NPC.SetActive(false);
		}
	}

	public void SwitchTut(){
		// Fetched on each call, so SwitchTut does not depend on Start having run first.
		npcController= NPC.GetComponent<NPCController>();
		isFirstTut = true;
		// The saved step is read only when the in-memory index is 0, with a default of 1. A
		// nonzero static value wins over the saved one and is written back at once, so a restart
		// resumes at that step.
		if(indexFirstTut == 0)
		{
			indexFirstTut = PlayerPrefs.GetInt("indexFirstTut",1);
		}
		PlayerPrefs.SetInt("indexFirstTut", indexFirstTut);
		// Each step branch sweeps all BoxColliders off, then enables one. Example: at index 4 the
		// sweep runs, then colliders4 is left as the only enabled BoxCollider among active
		// objects.
		if (indexFirstTut == 1) {
			// FindObjectsOfType skips inactive objects, and GetComponent returns only the first
			// BoxCollider. Colliders on inactive objects, and any second collider on the same
			// object, keep their state.
			GameObject[] gameObjects = GameObject.FindObjectsOfType<GameObject> ();
			foreach (GameObject item in gameObjects) {
				if(item.GetComponent<BoxCollider>() != null)
					item.GetComponent<BoxCollider>().enabled = false;
			}
			colliders1.enabled = true;
			npcController.SwitchTut(1);
		}
		else if (indexFirstTut == 3) {
			// This overwrites the coin total with 4000 and does not add to what the player held.
			SaveVariables.coin = 4000;
			GameObject[] gameObjects = GameObject.FindObjectsOfType<GameObject> ();
			foreach (GameObject item in gameObjects) {
				if(item.GetComponent<BoxCollider>() != null)
					item.GetComponent<BoxCollider>().enabled = false;
			}
			colliders3.enabled = true;
			npcController.SwitchTut(3);
		}
		else if(indexFirstTut == 4)
		{
			GameObject[] gameObjects = GameObject.FindObjectsOfType<GameObject> ();
			foreach (GameObject item in gameObjects) {
				if(item.GetComponent<BoxCollider>() != null)
					item.GetComponent<BoxCollider>().enabled = false;
			}
			colliders4.enabled = true;
			npcController.SwitchTut(4);
		}
		else if(indexFirstTut == 5)
		{
			// From step 5 on, the panel is shown before the sweep, unlike steps 1, 3 and 4. As a
			// result, a BoxCollider on the newly shown panel object would also be disabled.
			npcController.SwitchTut(5);
			GameObject[] gameObjects = GameObject.FindObjectsOfType<GameObject> ();
			foreach (GameObject item in gameObjects) {
				if(item.GetComponent<BoxCollider>() != null)
					item.GetComponent<BoxCollider>().enabled = false;
			}
			colliders5.enabled = true;
		}
		else if(indexFirstTut == 6)
		{
			npcController.SwitchTut(6);
			GameObject[] gameObjects = GameObject.FindObjectsOfType<GameObject> ();
			foreach (GameObject item in gameObjects) {
				if(item.GetComponent<BoxCollider>() != null)
					item.GetComponent<BoxCollider>().enabled = false;
			}
			colliders6.enabled = true;
		}
		else if(indexFirstTut == 7)
		{
			npcController.SwitchTut(7);
			GameObject[] gameObjects = GameObject.FindObjectsOfType<GameObject> ();
			foreach (GameObject item in gameObjects) {
				if(item.GetComponent<BoxCollider>() != null)
					item.GetComponent<BoxCollider>().enabled = false;
			}
			colliders7.enabled = true;
		}
		else if(indexFirstTut == 8)
		{
			npcController.SwitchTut(8);
			GameObject[] gameObjects = GameObject.FindObjectsOfType<GameObject> ();
			foreach (GameObject item in gameObjects) {
				if(item.GetComponent<BoxCollider>() != null)
					item.GetComponent<BoxCollider>().enabled = false;
			}
			colliders8.enabled = true;
		}
		else if(indexFirstTut == 9)
		{
			npcController.SwitchTut(9);
			GameObject[] gameObjects = GameObject.FindObjectsOfType<GameObject> ();
			foreach (GameObject item in gameObjects) {
				if(item.GetComponent<BoxCollider>() != null)
					item.GetComponent<BoxCollider>().enabled = false;
			}
			colliders9.enabled = true;
		}
		else if(indexFirstTut == 10)
		{
			npcController.SwitchTut(10);
			GameObject[] gameObjects = GameObject.FindObjectsOfType<GameObject> ();
			foreach (GameObject item in gameObjects) {
				if(item.GetComponent<BoxCollider>() != null)
					item.GetComponent<BoxCollider>().enabled = false;
			}
			colliders10.enabled = true;
		}
		else if(indexFirstTut == 11)
		{
			npcController.SwitchTut(11);
			GameObject[] gameObjects = GameObject.FindObjectsOfType<GameObject> ();
			foreach (GameObject item in gameObjects) {
				if(item.GetComponent<BoxCollider>() != null)
					item.GetComponent<BoxCollider>().enabled = false;
			}
			colliders11.enabled = true;
		}
		else if(indexFirstTut == 12)
		{
			npcController.SwitchTut(12);
			GameObject[] gameObjects = GameObject.FindObjectsOfType<GameObject> ();
			foreach (GameObject item in gameObjects) {
				if(item.GetComponent<BoxCollider>() != null)
					item.GetComponent<BoxCollider>().enabled = false;
			}
			colliders12.enabled = true;
		}
		else if(indexFirstTut == 13)
		{
			// Fixed values are assigned rather than incremented, so replaying step 13 gives the
			// same result.
			SaveVariables.level = 2;
			SaveVariables.unlockMap1 = 2;
			npcController.SwitchTut(13);
			GameObject[] gameObjects = GameObject.FindObjectsOfType<GameObject> ();
			foreach (GameObject item in gameObjects) {
				if(item.GetComponent<BoxCollider>() != null)
					item.GetComponent<BoxCollider>().enabled = false;
			}
			colliders13.enabled = true;
		}
		else if(indexFirstTut == 14)
		{
			npcController.SwitchTut(14);
			GameObject[] gameObjects = GameObject.FindObjectsOfType<GameObject> ();
			foreach (GameObject item in gameObjects) {
				if(item.GetComponent<BoxCollider>() != null)
					item.GetComponent<BoxCollider>().enabled = false;
			}
			colliders14.enabled = true;
		}
		else if(indexFirstTut == 15)
		{
			// Last step: saving TutComplete makes Start skip the tutorial next time. No collider
			// is touched, so colliders stay as the previous step left them.
			isFirstTut = false;
			PlayerPrefs.SetInt ("TutComplete", 1);
			NPC.SetActive(false);
		}
		// Runs for every index. An index with no branch, such as 2 or anything above 15, gets only
		// this hide and the delayed reshow, and the colliders are left untouched.
		NPC.SetActive(false);
		// Except at step 15, the NPC comes back after 0.5 seconds, so the new panel appears after
		// a short gap.
		if (indexFirstTut != 15) {
			Invoke ("SwitchLocalTut", 0.5f);
		}
	}
	/// <summary>
	/// Reached only through Invoke by name, so renaming this method breaks that string lookup.
	/// </summary>
	void SwitchLocalTut(){
		NPC.SetActive(true);
	}
	// Update is called once per frame
	void Update ()
	{

	}
}

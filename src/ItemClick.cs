/*
 * Opens a shared detail dialog for whichever shop entry was clicked. The entry's type string is
 * copied into the dialog's DialogCharController, UpdateDialog is called on it, and the dialog's
 * Animator is switched to its appear state. Two entries also move the first-run tutorial forward
 * when it waits at a given step: Sung1 takes step 5 to 6 and health takes step 9 to 10. Between
 * those, PointController moves the tutorial from 6 to 7.
 */
using UnityEngine;
using Vectrosity;
using Facebook.MiniJSON;


public class ItemClick : MonoBehaviour {

	/// <summary>
	/// Matched case-sensitively against the labels in OnClick, so "magnet" and "Magnet" reach
	/// different cases. The same string is passed unchanged to the dialog.
	/// </summary>
	public string type;
	/// <summary>
	/// Must carry both a DialogCharController and an Animator, because every case fetches them with
	/// GetComponent and uses the result without a null check. The lookup is repeated on each use
	/// rather than cached.
	/// </summary>
	public GameObject dialog;

	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Runs when this object receives an OnClick message. Every case writes the type first, then
	/// calls UpdateDialog, then starts the appear animation, so the content is refreshed before the
	/// animation begins.
	/// </summary>
	void OnClick()
	{
		switch(type)
		{
		// Besides opening the dialog, this case advances the tutorial. It does so only while the
		// tutorial is running and sits exactly at step 9; at any other step the click just opens
		// the dialog.
		case "health":
			dialog.GetComponent<DialogCharController>().type = "health";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			// Both animator bools are written on every open. Appear is raised and Disappear is
			// cleared, so a Disappear left true by an earlier close is not still set alongside
			// Appear.
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false); 
                    // isFirstTut and indexFirstTut are static, so this check reads tutorial state
                    // shared by every ItemClick in the scene.
                    if (FirstTutorialController.isFirstTut && FirstTutorialController.indexFirstTut == 9)
                    {
                        // The index is bumped before SwitchTut is called, so SwitchTut runs with
                        // step 10 already in place. An active object named FirstTutorialController
                        // must exist, since GameObject.Find returns null otherwise and the chained
                        // GetComponent would throw.
                        FirstTutorialController.indexFirstTut = 10;
                        GameObject.Find("FirstTutorialController").GetComponent<FirstTutorialController>().SwitchTut();
                    }
			break;
		// The character entries from here to stomp differ only in the string they pass, and none
		// of them touches the tutorial.
		case "crates":
			dialog.GetComponent<DialogCharController>().type = "crates";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false); 
			break;
		case "magnet":
			dialog.GetComponent<DialogCharController>().type = "magnet";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false); 
			break;
		case "damage":
			dialog.GetComponent<DialogCharController>().type = "damage";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false); 
			break;
		case "weapons":
			dialog.GetComponent<DialogCharController>().type = "weapons";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false); 
			break;
		case "pant":
			dialog.GetComponent<DialogCharController>().type = "pant";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false); 
			break;
		case "shirt":
			dialog.GetComponent<DialogCharController>().type = "shirt";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false); 
			break;
		case "support":
			dialog.GetComponent<DialogCharController>().type = "support";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false); 
			break;
		case "stomp":
			dialog.GetComponent<DialogCharController>().type = "stomp";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false); 
			break;
		// Sung1 is the only weapon entry tied to the tutorial. Unlike health, it checks the step
		// before the dialog is updated and shown, moving step 5 to 6 first.
		case "Sung1":
                    if (FirstTutorialController.isFirstTut && FirstTutorialController.indexFirstTut == 5)
                    {
                        FirstTutorialController.indexFirstTut = 6;
                        GameObject.Find("FirstTutorialController").GetComponent<FirstTutorialController>().SwitchTut();
                    }
			dialog.GetComponent<DialogCharController>().type = "Sung1";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		// Sung2 through Sung10 open the dialog the same way, with no tutorial check.
		case "Sung2":
			dialog.GetComponent<DialogCharController>().type = "Sung2";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		case "Sung3":
			dialog.GetComponent<DialogCharController>().type = "Sung3";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		case "Sung4":
			dialog.GetComponent<DialogCharController>().type = "Sung4";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		case "Sung5":
			dialog.GetComponent<DialogCharController>().type = "Sung5";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		case "Sung6":
			dialog.GetComponent<DialogCharController>().type = "Sung6";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		case "Sung7":
			dialog.GetComponent<DialogCharController>().type = "Sung7";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		case "Sung8":
			dialog.GetComponent<DialogCharController>().type = "Sung8";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		case "Sung9":
			dialog.GetComponent<DialogCharController>().type = "Sung9";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		case "Sung10":
			dialog.GetComponent<DialogCharController>().type = "Sung10";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		// The support entries start here. Their labels are capitalised, so "Magnet" below is a
		// separate entry from the lower-case "magnet" character upgrade.
		case "Medical":
			dialog.GetComponent<DialogCharController>().type = "Medical";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		case "Nuclear":
			dialog.GetComponent<DialogCharController>().type = "Nuclear";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		case "Helicopter":
			dialog.GetComponent<DialogCharController>().type = "Helicopter";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		case "Magnet":
			dialog.GetComponent<DialogCharController>().type = "Magnet";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		case "Booster":
			dialog.GetComponent<DialogCharController>().type = "Booster";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		case "Canon":
			dialog.GetComponent<DialogCharController>().type = "Canon";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		case "Shield":
			dialog.GetComponent<DialogCharController>().type = "Shield";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		// AirPlane is the last label. Any type not listed, including a known name with different
		// capitalisation, falls through the switch and the click does nothing.
		case "AirPlane":
			dialog.GetComponent<DialogCharController>().type = "AirPlane";
			dialog.GetComponent<DialogCharController>().UpdateDialog();
			dialog.GetComponent<Animator>().SetBool("Appear",true); 
			dialog.GetComponent<Animator>().SetBool("Disappear",false);
			break;
		}
	}
}

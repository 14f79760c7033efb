using UnityEngine;

/// <summary>
/// The shop's detail dialog. UpdateDialog shows the entry named by type: it hands the type to the
/// point row whose pips fit the entry (3 for the support items, 4 for stomp and the weapons, 5 for
/// the other stats), to the upgrade button and to the equip button, shows that row alone and
/// refreshes it.
/// </summary>
public class DialogCharController : MonoBehaviour {
	public string type;
	public GameObject _3Point;
	public GameObject _4Point;
	public GameObject _5Point;
	public GameObject btnUpgrade;
	public GameObject btnEquip;

	public void UpdateDialog () {
		GameObject row;
		switch (type) {
		case "Medical": case "Nuclear": case "Helicopter": case "Magnet":
		case "Booster": case "Canon": case "Shield": case "AirPlane":
			row = _3Point;
			break;
		case "stomp": case "Sung1": case "Sung2": case "Sung3": case "Sung4": case "Sung5":
		case "Sung6": case "Sung7": case "Sung8": case "Sung9": case "Sung10":
			row = _4Point;
			break;
		default:
			row = _5Point;
			break;
		}
		_3Point.SetActive (row == _3Point);
		_4Point.SetActive (row == _4Point);
		_5Point.SetActive (row == _5Point);
		row.GetComponent<PointController> ().type = type;
		row.GetComponent<PointController> ().UpgradeDialog ();
		btnUpgrade.GetComponent<UpgradeButton> ().type = type;
		btnEquip.GetComponent<EquipBtnControll> ().type = type;
		btnEquip.GetComponent<EquipBtnControll> ().upgradeCall ();
	}
}

using UnityEngine;

/// <summary>
/// The detail dialog's equip button. It shows only for a weapon the player owns (Sung1 from the
/// start, the others from level 1) that is not the equipped one; a tap equips it.
/// </summary>
public class EquipBtnControll : MonoBehaviour {
	public string type;

	public void upgradeCall () {
		bool equipped = PointController1.isSung == type || (type == "Sung1" && string.IsNullOrEmpty (PointController1.isSung));
		gameObject.SetActive (isOwned () && !equipped);
	}

	bool isOwned () {
		switch (type) {
		case "Sung1": return true;
		case "Sung2": return PointController1.Sung2 > 0;
		case "Sung3": return PointController1.Sung3 > 0;
		case "Sung4": return PointController1.Sung4 > 0;
		case "Sung5": return PointController1.Sung5 > 0;
		case "Sung6": return PointController1.Sung6 > 0;
		case "Sung7": return PointController1.Sung7 > 0;
		case "Sung8": return PointController1.Sung8 > 0;
		case "Sung9": return PointController1.Sung9 > 0;
		case "Sung10": return PointController1.Sung10 > 0;
		default: return false;
		}
	}

	void OnClick () {
		PointController1.isSung = type;
		PlayerPrefs.SetString ("isSung", type);
		PlayerPrefs.Save ();
		upgradeCall ();
	}
}

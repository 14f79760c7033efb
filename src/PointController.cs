/*
 * Keeps one upgrade entry's display in step with its stored level, re-reading it from a
 * PointController1 static field in Start and on every frame. The type string chooses the field,
 * the price and text shown, and which shared static flag the entry may set. After each refresh,
 * the flag totals from all instances drive quest completion. The same level then sets the upgrade
 * and buy buttons and the number of lit arrPoint pips.
 */
using UnityEngine;
using Vectrosity;
using Facebook.MiniJSON;

public class PointController : MonoBehaviour {

	/// <summary>
	/// Pips for this entry; the first point of them are lit. For stat and support entries, its
	/// length is the level at which the entry counts as maxed.
	/// </summary>
	public GameObject[] arrPoint;
	public string type;
	/// <summary>
	/// For any listed type, this is overwritten from PointController1 on each refresh.
	/// LockController reads it in its own Start.
	/// </summary>
	public int point;
	private int maxIndex;
	private int maxIndexSung;
	private int maxIndexSupport;
	/// <summary>
	/// Flags are shared by every entry, each entry setting its own, so the counts below include
	/// all entries seen; once set they are never cleared.
	/// </summary>
	private static bool[] maxpoint = new bool[9];
	/// <summary>
	/// Index n-1 belongs to Sung n. Most of these flags are set once a weapon's point is above
	/// zero, rather than when it is maxed.
	/// </summary>
	private static bool[] maxSung = new bool[10];
	/// <summary>
	/// Index order: Medical, Nuclear, Helicopter, Magnet, Booster, Canon, Shield, AirPlane. Each
	/// flag is set when that entry's point equals arrPoint.Length.
	/// </summary>
	private static bool[] maxSupport = new bool[8];
	public GameObject btnUpgrade;
	public GameObject btnUpgradeWeapons;
	/// <summary>
	/// When true, btnUpgrade and btnUpgradeWeapons are used without null checks, so both must be
	/// assigned.
	/// </summary>
	public bool isDialog;
	/// <summary>
	/// When assigned, the weapon cases toggle it from PointController1.isSung, and setContentWeapon
	/// leaves content untouched.
	/// </summary>
	public GameObject isEquided;
	public UILabel content;
	/// <summary>
	/// Price arrays are indexed by point, so each needs an element at every value point can reach,
	/// including arrPoint.Length once maxed.
	/// </summary>
	public bool isPoint;
	public UILabel priceTxt;
	public GameObject btnBuy;
	void Start () 
	{
		maxIndex = 0;
		UpgradeDialog();
	}

	// Update is called once per frame
	void Update () {
			// The per-frame refresh picks up changes in PointController1 without any notification.
			// Each quest is still completed only once, because its arrQuest flag is set when it
			// fires.
			UpgradeDialog();
	}
	/// <summary>
	/// Point 0 to 3 selects the matching upgrade text plus a per-level entry at type minus one.
	/// Example: point 2 with type 3 gives upgrade3Weapon followed by weaponPoint3Upgrade[2]. Point
	/// 4 gives the maximum text, and any other value leaves content unchanged.
	/// </summary>
	void setContentWeapon(int point, int type)
	{
		if(isEquided == null){
			switch(point)
			{
				case 0:
					content.text = ContentUpgrade.upgrade1Weapon + ContentUpgrade.weaponPoint1Upgrade[type-1];
					break;
				case 1:
					content.text = ContentUpgrade.upgrade2Weapon + ContentUpgrade.weaponPoint2Upgrade[type-1];
					break;
				case 2:
					content.text = ContentUpgrade.upgrade3Weapon + ContentUpgrade.weaponPoint3Upgrade[type-1];
					break;
				case 3:
					content.text = ContentUpgrade.upgrade4Weapon + ContentUpgrade.weaponPoint4Upgrade[type-1];
					break;
				case 4:
					content.text = "Maximum Upgrade";
					break;
			}
		}
	}
	/// <summary>
	/// Each call sets at most one shared flag, its own, and flags are never cleared. The totals
	/// therefore rise by at most one per call, so each exact quest threshold is reached on some
	/// call.
	/// </summary>
	public void UpgradeDialog()
	{
		switch(type)
		{
			case "health":
				point = PointController1.health;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceCharHP[point];
					content.text = ContentUpgrade.upgradeCharHP;}
				// Indices 0 to 8 follow the case order from health to stomp.
				if(point == arrPoint.Length){maxpoint[0] =true;}
				break;
			case "crates":
				point = PointController1.crates;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceCharCrate[point];
					content.text = ContentUpgrade.upgradeCharCrate;}
				if(point == arrPoint.Length){maxpoint[1] =true;}
				break;
			case "magnet":
				point = PointController1.magnet;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceCharMagnet[point];
					content.text = ContentUpgrade.upgradeCharMagnet;}
				if(point == arrPoint.Length){maxpoint[2] = true;}
				break;
			case "damage":
				point = PointController1.damage;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceCharDamage[point];
					content.text = ContentUpgrade.upgradeCharDamage;}
				if(point == arrPoint.Length){maxpoint[3] =true;}
				break;
			case "weapons":
				point = PointController1.weapons;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceCharWeapon[point];
					content.text = ContentUpgrade.upgradeCharWeapon;}
				if(point == arrPoint.Length){maxpoint[4] =true;}
				break;
			case "pant":
				point = PointController1.pant;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceCharPants[point];
					content.text = ContentUpgrade.upgradeCharPants;}
				if(point == arrPoint.Length){maxpoint[5] =true;}
				break;
			case "shirt":
				point = PointController1.shirt;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceCharShirt[point];
					content.text = ContentUpgrade.upgradeCharShirt;}
				if(point == arrPoint.Length){maxpoint[6] =true;}
				break;
			case "support":
				point = PointController1.support;
				if(isPoint){
					content.text = ContentUpgrade.upgradeCharSupport;
					priceTxt.text  = ContentUpgrade.priceCharSupport[point];}
				if(point == arrPoint.Length){maxpoint[7] =true;}
				break;
			case "stomp":
				point = PointController1.stomp;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceCharStomp[point];
					content.text = ContentUpgrade.upgradeCharStomp;}
				if(point == arrPoint.Length){maxpoint[8] =true;}
			break;
			///****WEAPON***///
				case "Sung1":
				point = PointController1.Sung1;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportWeapon1[point];
					}
				setContentWeapon(point,1);
					// For Sung1 alone, the marker also shows when isSung is null or empty, so
					// Sung1 appears equipped when no weapon is chosen. From Sung2 on, the marker
					// needs an exact match.
					if(isEquided != null){
						if(PointController1.isSung == type || PointController1.isSung == null || PointController1.isSung == string.Empty) 
							isEquided.SetActive(true);
						else isEquided.SetActive(false);
					}
				if(point > 0){maxSung[0] =true;}
				break;
				case "Sung2":
					if(isEquided != null){
						if(PointController1.isSung == type) isEquided.SetActive(true);
						else isEquided.SetActive(false);
					}
				point = PointController1.Sung2;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportWeapon2[point];
					}
				setContentWeapon(point,2);
				if(point > -1){maxSung[1] =true;}
				break;
				case "Sung3":
					if(isEquided != null){
						if(PointController1.isSung == type) isEquided.SetActive(true);
						else isEquided.SetActive(false);
					}
				point = PointController1.Sung3;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportWeapon3[point];
					}
				setContentWeapon(point,3);
				if(point > 0){maxSung[2] =true;}
				break;
				case "Sung4":
					if(isEquided != null){
						if(PointController1.isSung == type) isEquided.SetActive(true);
						else isEquided.SetActive(false);
					}
				point = PointController1.Sung4;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportWeapon4[point];
					}
				setContentWeapon(point,4);
				if(point > 0){maxSung[3] =true;}
				break;
				case "Sung5":
					if(isEquided != null){
						if(PointController1.isSung == type) isEquided.SetActive(true);
						else isEquided.SetActive(false);
					}
				point = PointController1.Sung5;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportWeapon5[point];
					// From Sung5 on, setContentWeapon runs only when isPoint is set, while Sung1
					// to Sung4 call it regardless.
					setContentWeapon(point,5);
				}
				if(point > 0){maxSung[4] =true;}
				break;
				case "Sung6":
					if(isEquided != null){
						if(PointController1.isSung == type) isEquided.SetActive(true);
						else isEquided.SetActive(false);
					}
				point = PointController1.Sung6;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportWeapon6[point];
					setContentWeapon(point,6);
				}
				if(point > 0){maxSung[5] =true;}
				break;
				case "Sung7":
					if(isEquided != null){
						if(PointController1.isSung == type) isEquided.SetActive(true);
						else isEquided.SetActive(false);
					}
				point = PointController1.Sung7;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportWeapon7[point];
					setContentWeapon(point,7);
				}
				if(point > 0){maxSung[6] =true;}
				break;
				case "Sung8":
					if(isEquided != null){
						if(PointController1.isSung == type) isEquided.SetActive(true);
						else isEquided.SetActive(false);
					}
				point = PointController1.Sung8;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportWeapon8[point];
					setContentWeapon(point,8);
				}
				if(point > 0){maxSung[7] =true;}
				break;
				case "Sung9":
					if(isEquided != null){
						if(PointController1.isSung == type) isEquided.SetActive(true);
						else isEquided.SetActive(false);
					}
				point = PointController1.Sung9;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportWeapon9[point];
					setContentWeapon(point,9);
				}
				if(point > 0){maxSung[8] =true;}
				break;
				case "Sung10":
				// Sung10 writes no price.
				point = PointController1.Sung10;
				if(isPoint){
					setContentWeapon(point,10);
				}
				if(point > 0){maxSung[9] =true;}
				break;
				///****SUPPORT***///
				case "Medical":
				point = PointController1.Medical;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportMedical[point];
					content.text = ContentUpgrade.upgradeSupportMedical;
				}
				if(point == arrPoint.Length){maxSupport[0] =true;}
				break;
				case "Nuclear":
				point = PointController1.Nuclear;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportNuclear[point];
					content.text = ContentUpgrade.upgradeSupportNuclear;
				}
				if(point == arrPoint.Length){maxSupport[1] =true;}
				break;
				case "Helicopter":
				point = PointController1.Helicopter;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportHelicopter[point];
					content.text = ContentUpgrade.upgradeSupportHelicopter;
				}
				if(point == arrPoint.Length){maxSupport[2] =true;}
				break;
				case "Magnet":
				point = PointController1.Magnet;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportMagnet[point];
					content.text = ContentUpgrade.upgradeSupportMagnet;
				}
				if(point == arrPoint.Length){maxSupport[3] =true;}
				break;
				case "Booster":
				point = PointController1.Booster;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportBooster[point];
					content.text = ContentUpgrade.upgradeSupportBooster;
				}
				if(point == arrPoint.Length){maxSupport[4] =true;}
				break;
				case "Canon":
				point = PointController1.Canon;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportCannon[point];
					content.text = ContentUpgrade.upgradeSupportCannon;
				}
				if(point == arrPoint.Length){maxSupport[5] =true;}
				break;
				case "Shield":
				point = PointController1.Shield;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportShield[point];
					content.text = ContentUpgrade.upgradeSupportShield;
				}
				if(point == arrPoint.Length){maxSupport[6] =true;}
				break;
				case "AirPlane":
				point = PointController1.AirPlane;
				if(isPoint){
					priceTxt.text  = ContentUpgrade.priceSupportAirplane[point];
					content.text = ContentUpgrade.upgradeSupportAirplane;
				}
				if(point == arrPoint.Length){maxSupport[7] =true;}
				break;
		}
		// Counters restart at zero and are rebuilt from the static flags, so they include flags
		// set by any instance.
		maxIndex = 0;
		maxIndexSung = 0;
		maxIndexSupport = 0;
		foreach(bool s in maxSung){
			if(s == true)
				maxIndexSung++;
		}
		foreach(bool b in maxpoint){
			if(b == true)
				maxIndex++;
		}
		foreach(bool b in maxSupport){
			if(b == true)
				maxIndexSupport++;
		}
		// Stat quests fire at 1, 3, 5 and all 9 maxed stats. Each sets arrQuest at an index and
		// passes that index plus one to CompleteQuest. An active _QuestController object must
		// exist for the lookup.
		if(maxIndex == 1)
		{
			if(QuestController.arrQuest[34] == false){
			QuestController.arrQuest[34] = true;
			GameObject.Find("_QuestController").GetComponent<QuestController>().CompleteQuest(35,2);
			}
		}
		else if(maxIndex == 3){
			if(QuestController.arrQuest[35] == false){
			QuestController.arrQuest[35] = true;
			GameObject.Find("_QuestController").GetComponent<QuestController>().CompleteQuest(36,2);
			}
		}
		else if(maxIndex == 5){
			if(QuestController.arrQuest[36] == false){
			QuestController.arrQuest[36] = true;
			GameObject.Find("_QuestController").GetComponent<QuestController>().CompleteQuest(37,2);
			}
		}
		else if(maxIndex == 9)
		{
			if(QuestController.arrQuest[37] == false){		
			QuestController.arrQuest[37] = true;
			GameObject.Find("_QuestController").GetComponent<QuestController>().CompleteQuest(38,2);
			}
		}
		// Weapon quests fire at 3, 5, 7 and 9 set flags, using arrQuest[38] to [41]. A count of 10
		// triggers nothing.
		if(maxIndexSung == 3)
		{
			if(QuestController.arrQuest[38] == false){		
				QuestController.arrQuest[38] = true;
			GameObject.Find("_QuestController").GetComponent<QuestController>().CompleteQuest(39,2);
			}
		}
		else if(maxIndexSung == 5){
			if(QuestController.arrQuest[39] == false){
				QuestController.arrQuest[39] = true;
			GameObject.Find("_QuestController").GetComponent<QuestController>().CompleteQuest(40,2);
			}
		}
		else if(maxIndexSung == 7){
			if(QuestController.arrQuest[40] == false){
				QuestController.arrQuest[40] = true;
			GameObject.Find("_QuestController").GetComponent<QuestController>().CompleteQuest(41,2);
			}
		}
		else if(maxIndexSung == 9)
		{
			if(QuestController.arrQuest[41] == false){
				QuestController.arrQuest[41] = true;
			GameObject.Find("_QuestController").GetComponent<QuestController>().CompleteQuest(42,2);
			}
		}
		///***QUEST SUPPORT****///
		if(maxIndexSupport == 1)
		{
			if(QuestController.arrQuest[42] == false){
			QuestController.arrQuest[42] = true;
			GameObject.Find("_QuestController").GetComponent<QuestController>().CompleteQuest(43,2);
			}
		}
		else if(maxIndexSupport == 3){
			if(QuestController.arrQuest[43] == false){
			QuestController.arrQuest[43] = true;
			GameObject.Find("_QuestController").GetComponent<QuestController>().CompleteQuest(44,2);
			}
		}
		else if(maxIndexSupport == 5)
		{
			if(QuestController.arrQuest[44] == false){		
			QuestController.arrQuest[44] = true;
			GameObject.Find("_QuestController").GetComponent<QuestController>().CompleteQuest(45,2);
			}
		}
		if(isDialog){
			// At or past the last pip, no further upgrade is offered. If the tutorial is waiting
			// at step 6, reaching this branch advances it to 7.
			if(point == arrPoint.Length || point > arrPoint.Length)
			{
				btnUpgrade.SetActive(false);
				btnUpgradeWeapons.SetActive(false);
				if(FirstTutorialController.isFirstTut && FirstTutorialController.indexFirstTut == 6){
					FirstTutorialController.indexFirstTut = 7;
					GameObject.Find("FirstTutorialController").GetComponent<FirstTutorialController>().SwitchTut();				
				}
			}
			else
			{
				btnUpgrade.SetActive(true);
				btnUpgradeWeapons.SetActive(true);
			}
		}
		// The buy button is optional and is shown only at level zero.
		if(point == 0)
		{
			if(btnBuy != null)btnBuy.SetActive(true);
		}
		else
		{
			if(btnBuy != null)btnBuy.SetActive(false);
		}
		// Example: point 3 with five pips lights indices 0 to 2 and hides 3 and 4. A point above
		// the length lights every pip.
		for(int i=0; i<arrPoint.Length; i++)
		{
			if(i < point)
				arrPoint[i].SetActive(true);
			else
				arrPoint[i].SetActive(false);
		}

	}
}

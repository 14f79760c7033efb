/*
 * A shop button that shows a buy or upgrade sprite for one item and, when clicked, spends coins to
 * raise that item's level by one. The `type` string picks the item in both Update and OnClick.
 * Update reads the static levels in PointController1 each frame to choose a sprite name for the
 * Sung1–Sung10 items. OnClick parses the price from the Gia label and checks it against
 * SaveVariables.coin. On a successful purchase it subtracts the price, increments the stored level
 * and the matching PointController1 field, refreshes three PointController objects, and reports
 * some quests once through QuestController.arrQuest; EquipBtnControll.upgradeCall brackets the
 * whole click.
 */
using UnityEngine;
using MadLevelManager;

/// <summary>
/// The Inspector fields must be assigned before a click: eQuidBtn, Gia and the three point objects
/// are all dereferenced without null checks.
/// </summary>
public class UpgradeButton : MonoBehaviour {
	/// <summary>
	/// Compared case-sensitively in both switches, so "magnet" and "Magnet" are different items,
	/// each with its own PlayerPrefs key and PointController1 field. A value matching no case
	/// changes no sprite and buys nothing, but upgradeCall still runs twice per click.
	/// </summary>
	public string type;
	/// <summary>
	/// Each of _3Point, _4Point and _5Point must carry a PointController. After every successful
	/// purchase all three get UpgradeDialog, so a missing component throws only after the coins and
	/// the new level have already been saved.
	/// </summary>
	public GameObject _3Point;
	public GameObject _4Point;
	public GameObject _5Point;
	/// <summary>
	/// Scratch value holding the level read from storage just before it is written back plus one;
	/// it means nothing outside a single OnClick branch.
	/// </summary>
	private int point;
	/// <summary>
	/// Must carry an EquipBtnControll; its upgradeCall is invoked both before and after the
	/// purchase switch on every click, whether or not anything was bought.
	/// </summary>
	public GameObject eQuidBtn;
	/// <summary>
	/// The UISprite on this same GameObject, cached by Start and written by Update every frame, so
	/// the component must be present.
	/// </summary>
	UISprite btnUpgrade;
	/// <summary>
	/// Its text is the price and must be a plain integer. int.Parse runs once for the check and
	/// again for the subtraction, so non-numeric text throws before any coins are taken, though the
	/// first upgradeCall has already run.
	/// </summary>
	public UILabel Gia;
	
	void Start () {
		// GetComponent is done once here so Update does not repeat the lookup every frame.
		btnUpgrade = gameObject.GetComponent<UISprite>();
	}
	
	/// <summary>
	/// Polls the shared level each frame instead of reacting to purchases, so a level changed
	/// anywhere shows on the next frame. For Sung2–Sung10, a level of 0 selects "btnBuy 1" and any
	/// other value selects "btnUpgrade". Example: Sung3 = 0 shows "btnBuy 1"; after one purchase
	/// Sung3 = 1 and the next frame shows "btnUpgrade".
	/// </summary>
	void Update () {
		switch(type){
		case "Sung1":
			// Both branches assign the same name, so Sung1 shows "btnUpgrade" at every level,
			// including 0.
			if(PointController1.Sung1 == 0){
				btnUpgrade.spriteName = "btnUpgrade";
			}
			else{
				btnUpgrade.spriteName = "btnUpgrade";
			}
			break;
		case "Sung2":
			if(PointController1.Sung2 == 0){
				btnUpgrade.spriteName = "btnBuy 1";
			}
			else{
				btnUpgrade.spriteName = "btnUpgrade";
			}
			break;
		case "Sung3":
			if(PointController1.Sung3 == 0){
				btnUpgrade.spriteName = "btnBuy 1";
			}
			else{
				btnUpgrade.spriteName = "btnUpgrade";
			}
			break;
		case "Sung4":
			if(PointController1.Sung4 == 0){
				btnUpgrade.spriteName = "btnBuy 1";
			}
			else{
				btnUpgrade.spriteName = "btnUpgrade";
			}
			break;
		case "Sung5":
			if(PointController1.Sung5 == 0){
				btnUpgrade.spriteName = "btnBuy 1";
			}
			else{
				btnUpgrade.spriteName = "btnUpgrade";
			}
			break;
		case "Sung6":
			if(PointController1.Sung6 == 0){
				btnUpgrade.spriteName = "btnBuy 1";
			}
			else{
				btnUpgrade.spriteName = "btnUpgrade";
			}
			break;
		case "Sung7":
			if(PointController1.Sung7 == 0){
				btnUpgrade.spriteName = "btnBuy 1";
			}
			else{
				btnUpgrade.spriteName = "btnUpgrade";
			}
			break;
		case "Sung8":
			if(PointController1.Sung8 == 0){
				btnUpgrade.spriteName = "btnBuy 1";
			}
			else{
				btnUpgrade.spriteName = "btnUpgrade";
			}
			break;
		case "Sung9":
			if(PointController1.Sung9 == 0){
				btnUpgrade.spriteName = "btnBuy 1";
			}
			else{
				btnUpgrade.spriteName = "btnUpgrade";
			}
			break;
		case "Sung10":
			if(PointController1.Sung10 == 0){
				btnUpgrade.spriteName = "btnBuy 1";
			}
			else{
				btnUpgrade.spriteName = "btnUpgrade";
			}
			break;
		}
	}
	
	void CheckBill(){

	}
	
	/// <summary>
	/// Click handler. It runs upgradeCall, then exactly one switch branch, then upgradeCall again.
	/// Each branch either completes a whole purchase or only shows the out-of-money message.
	/// </summary>
	void OnClick(){
		
		// Runs before the price check, so it fires even when the click ends up buying nothing.
		eQuidBtn.GetComponent<EquipBtnControll>().upgradeCall();
		
		// Stat items (health to stomp) report quest flag 6 before saving; weapons Sung2–Sung10
		// report flag 9 after saving. Sung1 and Medical to AirPlane report no quest.
		switch(type){
		case "health":
			// The purchase goes through when the coins held cover the price.
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				// The check allows equality, so a price of 50 with 50 coins leaves the balance at
				// exactly 0. The label is parsed a second time here rather than reusing the
				// checked value.
				SaveVariables.coin -= int.Parse(Gia.text);
				
				// upgrade cho can
				if (!QuestController.arrQuest[6])
				{
					// The flag is set before CompleteQuest, and every stat case from health to
					// stomp shares it. Only the first stat purchase in a session of this flag's
					// lifetime reaches GameObject.Find, which needs an object named
					// "_QuestController" in the scene.
					QuestController.arrQuest[6] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (7, 2);
				}
				
				// tut
				if (FirstTutorialController.isFirstTut && FirstTutorialController.indexFirstTut == 10)
				{
					// Only the health case advances the tutorial, and only while it is on step 10.
					// The index is set to 11 before SwitchTut is called, which needs an object
					// named "FirstTutorialController".
					FirstTutorialController.indexFirstTut = 11;
					GameObject.Find ("FirstTutorialController").GetComponent<FirstTutorialController> ().SwitchTut ();
				}
				
				// PlayerPrefs.GetInt returns 0 for a missing key, so the first purchase stores 1.
				// The stored value and the PointController1 field are incremented separately, so
				// they match only if they matched before; with both at 2, both become 3.
				point = PlayerPrefs.GetInt("health");
				PlayerPrefs.SetInt("health", point+1);
				// Writes the new level to disk right away, so a purchase survives a crash that
				// comes after this point.
				PlayerPrefs.Save();
				PointController1.health = PointController1.health + 1;
				// The three refreshes come after both the stored and the static levels have
				// changed, so UpgradeDialog sees the new level.
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				// Insufficient coins: only this message call runs, and the coins, the levels and
				// the quests stay unchanged.
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		// Same steps as health except for the tutorial check.
		case "crates":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				
				// upgrade cho can
				if (!QuestController.arrQuest[6])
				{
					QuestController.arrQuest[6] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (7, 2);
				}

				point = PlayerPrefs.GetInt("crates");
				PlayerPrefs.SetInt("crates", point+1);
				PlayerPrefs.Save();
				PointController1.crates = PointController1.crates + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		// Lowercase "magnet" is a stat item with its own key; it is separate from the capitalised
		// "Magnet" case further down.
		case "magnet":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				
				// upgrade cho can
				if (!QuestController.arrQuest[6])
				{
					QuestController.arrQuest[6] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (7, 2);
				}

				point = PlayerPrefs.GetInt("magnet");
				PlayerPrefs.SetInt("magnet", point+1);
				PlayerPrefs.Save();
				PointController1.magnet = PointController1.magnet + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		case "damage":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);

				// upgrade cho can
				if (!QuestController.arrQuest[6])
				{
					QuestController.arrQuest[6] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (7, 2);
				}

				point = PlayerPrefs.GetInt("damage");
				PlayerPrefs.SetInt("damage", point+1);
				PlayerPrefs.Save();
				PointController1.damage = PointController1.damage + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		case "weapons":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);

				// upgrade cho can
				if (!QuestController.arrQuest[6])
				{
					QuestController.arrQuest[6] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (7, 2);
				}

				point = PlayerPrefs.GetInt("weapons");
				PlayerPrefs.SetInt("weapons", point+1);
				PlayerPrefs.Save();
				PointController1.weapons = PointController1.weapons + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		case "pant":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);

				// upgrade cho can
				if (!QuestController.arrQuest[6])
				{
					QuestController.arrQuest[6] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (7, 2);
				}

				point = PlayerPrefs.GetInt("pant");
				PlayerPrefs.SetInt("pant", point+1);
				PlayerPrefs.Save();
				PointController1.pant = PointController1.pant + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		case "shirt":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);

				// upgrade cho can
				if (!QuestController.arrQuest[6])
				{
					QuestController.arrQuest[6] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (7, 2);
				}

				point = PlayerPrefs.GetInt("shirt");
				PlayerPrefs.SetInt("shirt", point+1);
				PlayerPrefs.Save();
				PointController1.shirt = PointController1.shirt + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		case "support":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);

				// upgrade cho can
				if (!QuestController.arrQuest[6])
				{
					QuestController.arrQuest[6] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (7, 2);
				}

				point = PlayerPrefs.GetInt("support");
				PlayerPrefs.SetInt("support", point+1);
				PlayerPrefs.Save();
				PointController1.support = PointController1.support + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		case "stomp":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);

				// upgrade cho can
				if (!QuestController.arrQuest[6])
				{
					QuestController.arrQuest[6] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (7, 2);
				}

				point = PlayerPrefs.GetInt("stomp");
				PlayerPrefs.SetInt("stomp", point+1);
				PlayerPrefs.Save();
				PointController1.stomp = PointController1.stomp + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;

		// Sung1 is the only item read and written through ES2 rather than PlayerPrefs.
		// PlayerPrefs.Save is still called, and no quest is reported for it.
		case "Sung1":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				// The level comes from ES2's "Sung1" entry, not from PlayerPrefs, so a PlayerPrefs
				// key of the same name is neither read nor changed by this branch.
				point = ES2.Load<int>("Sung1");
				ES2.Save<int>(point+1, "Sung1");
				PlayerPrefs.Save();
				PointController1.Sung1 = PointController1.Sung1 + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		case "Sung2":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Sung2");
				PlayerPrefs.SetInt("Sung2", point+1);
				PlayerPrefs.Save();
				PointController1.Sung2 = PointController1.Sung2 + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
				
				// Reported after the refresh calls. The flag is shared by Sung2 through Sung10, so
				// buying any of these weapons for the first time completes the quest and later
				// weapon purchases skip it.
				if (!QuestController.arrQuest[9])
				{
					QuestController.arrQuest[9] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (10, 2);
				}
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		case "Sung3":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Sung3");
				PlayerPrefs.SetInt("Sung3", point+1);
				PlayerPrefs.Save();
				PointController1.Sung3 = PointController1.Sung3 + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
				
				if (!QuestController.arrQuest[9])
				{
					QuestController.arrQuest[9] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (10, 2);
				}
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		case "Sung4":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Sung4");
				PlayerPrefs.SetInt("Sung4", point+1);
				PlayerPrefs.Save();
				PointController1.Sung4 = PointController1.Sung4 + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
				
				if (!QuestController.arrQuest[9])
				{
					QuestController.arrQuest[9] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (10, 2);
				}
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		case "Sung5":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Sung5");
				PlayerPrefs.SetInt("Sung5", point+1);
				PlayerPrefs.Save();
				PointController1.Sung5 = PointController1.Sung5 + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
				
				if (!QuestController.arrQuest[9])
				{
					QuestController.arrQuest[9] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (10, 2);
				}
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		case "Sung6":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Sung6");
				PlayerPrefs.SetInt("Sung6", point+1);
				PlayerPrefs.Save();
				PointController1.Sung6 = PointController1.Sung6 + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
				
				if (!QuestController.arrQuest[9])
				{
					QuestController.arrQuest[9] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (10, 2);
				}
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		case "Sung7":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Sung7");
				PlayerPrefs.SetInt("Sung7", point+1);
				PlayerPrefs.Save();
				PointController1.Sung7 = PointController1.Sung7 + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
				
				if (!QuestController.arrQuest[9])
				{
					QuestController.arrQuest[9] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (10, 2);
				}
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		case "Sung8":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Sung8");
				PlayerPrefs.SetInt("Sung8", point+1);
				PlayerPrefs.Save();
				PointController1.Sung8 = PointController1.Sung8 + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
				
				if (!QuestController.arrQuest[9])
				{
					QuestController.arrQuest[9] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (10, 2);
				}
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		case "Sung9":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Sung9");
				PlayerPrefs.SetInt("Sung9", point+1);
				PlayerPrefs.Save();
				PointController1.Sung9 = PointController1.Sung9 + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
				
				if (!QuestController.arrQuest[9])
				{
					QuestController.arrQuest[9] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (10, 2);
				}
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		case "Sung10":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Sung10");
				PlayerPrefs.SetInt("Sung10", point+1);
				PlayerPrefs.Save();
				PointController1.Sung10 = PointController1.Sung10 + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
				
				if (!QuestController.arrQuest[9])
				{
					QuestController.arrQuest[9] = true;
					GameObject.Find("_QuestController").GetComponent<QuestController> ().CompleteQuest (10, 2);
				}
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		// Medical, Nuclear, Helicopter, Magnet, Booster, Canon, Shield and AirPlane follow the
		// PlayerPrefs pattern with no quest or tutorial step.
		case "Medical":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Medical");
				PlayerPrefs.SetInt("Medical", point+1);
				PlayerPrefs.Save();
				PointController1.Medical = PointController1.Medical + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		
		case "Nuclear":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Nuclear");
				PlayerPrefs.SetInt("Nuclear", point+1);
				PlayerPrefs.Save();
				PointController1.Nuclear = PointController1.Nuclear + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		
		case "Helicopter":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Helicopter");
				PlayerPrefs.SetInt("Helicopter", point+1);
				PlayerPrefs.Save();
				PointController1.Helicopter = PointController1.Helicopter + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		
		// Capitalised "Magnet" writes the "Magnet" key and PointController1.Magnet, leaving the
		// lowercase "magnet" stat untouched.
		case "Magnet":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Magnet");
				PlayerPrefs.SetInt("Magnet", point+1);
				PlayerPrefs.Save();
				PointController1.Magnet = PointController1.Magnet + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		
		case "Booster":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Booster");
				PlayerPrefs.SetInt("Booster", point+1);
				PlayerPrefs.Save();
				PointController1.Booster = PointController1.Booster + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		
		case "Canon":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Canon");
				PlayerPrefs.SetInt("Canon", point+1);
				PlayerPrefs.Save();
				PointController1.Canon = PointController1.Canon + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		
		case "Shield":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("Shield");
				PlayerPrefs.SetInt("Shield", point+1);
				PlayerPrefs.Save();
				PointController1.Shield = PointController1.Shield + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;
		
		case "AirPlane":
			if(int.Parse(Gia.text) <= SaveVariables.coin)
			{
				SaveVariables.coin -= int.Parse(Gia.text);
				point = PlayerPrefs.GetInt("AirPlane");
				PlayerPrefs.SetInt("AirPlane", point+1);
				PlayerPrefs.Save();
				PointController1.AirPlane = PointController1.AirPlane + 1;
				_3Point.GetComponent<PointController>().UpgradeDialog();
				_4Point.GetComponent<PointController>().UpgradeDialog();
				_5Point.GetComponent<PointController>().UpgradeDialog();
			}
			else
			{
				AndroidMessage.Create("Out of money", "Do you want to more money?");
			}
			break;


		}
		// The second upgradeCall runs after any purchase has been saved and refreshed, and it also
		// runs after an out-of-money message or an unmatched type.
		eQuidBtn.GetComponent<EquipBtnControll>().upgradeCall();
	}
}

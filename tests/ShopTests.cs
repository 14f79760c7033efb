/*
 * These tests drive the "Upgrade" scene through the base class helpers. OpenShop writes the saved
 * prefs, loads the scene and runs one frame. Open then taps a tab and an entry, so a test reaches
 * an entry's dialog in one call. Each test taps buttons and checks the game's statics (coins,
 * levels, quests, the equipped weapon), the saved prefs and which objects are shown. Some tests
 * load another scene or call Restart to check what carries over.
 */
using UnityEngine;
using Xunit;

/// <summary>The shop ("Upgrade"): buying, entries, the dialog, equipping, locks, tabs, leaving, saving.</summary>
public class ShopTests : SceneTest
{
    /// <summary>A returning player (the first tutorial done) with coins and saved prefs.</summary>
    void OpenShop(int coins, params (string key, int value)[] prefs)
    {
        // The prefs are written before Load so the scene finds them when it starts; TutComplete at
        // 1 stands for a player who has finished the first tutorial.
        PlayerPrefs.SetInt("TutComplete", 1);
        PlayerPrefs.SetInt("coin", coins);
        foreach (var p in prefs) PlayerPrefs.SetInt(p.key, p.value);
        Load("Upgrade");
        // One frame after loading lets the scene's start-up run before any tap.
        Frame();
    }

    void Open(string tab, string type)
    {
        // A frame follows each tap so the page and the dialog are updated before the next step;
        // entries are named "Item_" plus the type.
        Engine.Tap(Obj(tab));
        Frame();
        Engine.Tap(Obj("Item_" + type));
        Frame();
    }

    [Fact]
    public void BuyingAnUpgradeChargesThePriceAndRaisesTheLevel()
    {
        // The first health level costs 100, so buying it leaves 1000 − 100 = 900, and the label
        // then shows 200 for the next level.
        OpenShop(1000);
        Open("TabButton1", "health");
        Assert.Equal("100", Get<UILabel>("BtnUpgrade/Price").text);
        Engine.Tap(Obj("BtnUpgrade"));
        Assert.Equal(900, SaveVariables.coin);
        Assert.Equal(1, PlayerPrefs.GetInt("health"));
        Assert.Equal(1, PointController1.health);
        Assert.Equal("200", Get<UILabel>("BtnUpgrade/Price").text);
        Assert.True(Obj("_5Point/Pip1").activeSelf);
        Assert.False(Obj("_5Point/Pip2").activeSelf);
        // Quest slot 6 is saved as "Quest7": the array is zero-based while the pref keys count
        // from 1.
        Assert.True(QuestController.arrQuest[6]);
        Assert.Equal(1, PlayerPrefs.GetInt("Quest7"));
    }

    [Fact]
    public void APriceAboveTheCoinsIsRefused()
    {
        // 99 coins is one short of the 100 price, so the tap only prints the message and nothing
        // is charged or raised.
        OpenShop(99);
        Open("TabButton1", "health");
        Engine.Tap(Obj("BtnUpgrade"));
        Assert.True(Printed("Message: Out of money - Do you want to more money?"));
        Assert.Equal(99, SaveVariables.coin);
        Assert.Equal(0, PointController1.health);
        Assert.Equal(0, PlayerPrefs.GetInt("health"));
    }

    [Fact]
    public void UpgradeQuestsCompleteOnceAndOnlyForTheirEntries()
    {
        OpenShop(5000, ("levelMap", 3));
        Open("TabButton1", "health");
        Engine.Tap(Obj("BtnUpgrade"));
        // QuestNotice is hidden by hand so the crates purchase can show it does not raise the
        // notice again.
        Obj("QuestNotice").SetActive(false);
        Open("TabButton1", "crates");
        Engine.Tap(Obj("BtnUpgrade"));
        Assert.False(Obj("QuestNotice").activeSelf);

        Open("TabButton2", "Sung1");
        // Sung1 shows the upgrade sprite while Sung2, with no saved level, shows "btnBuy 1". Only
        // buying Sung2 completes quest slot 9, and after a frame its button turns into the upgrade
        // sprite.
        Assert.Equal("btnUpgrade", Get<UISprite>("BtnUpgrade").spriteName);
        Engine.Tap(Obj("BtnUpgrade"));
        Assert.False(QuestController.arrQuest[9]);
        Open("TabButton2", "Sung2");
        Assert.Equal("btnBuy 1", Get<UISprite>("BtnUpgrade").spriteName);
        Engine.Tap(Obj("BtnUpgrade"));
        Frame();
        Assert.True(QuestController.arrQuest[9]);
        Assert.Equal("btnUpgrade", Get<UISprite>("BtnUpgrade").spriteName);
    }

    [Fact]
    public void AnEntryShowsItsLevelPriceAndText()
    {
        // With 0 coins nothing is bought; magnet at level 2 reads price index 2 and lights pips 1
        // and 2 only.
        OpenShop(0, ("health", 5), ("magnet", 2), ("damage", 5), ("weapons", 5));
        Open("TabButton1", "magnet");
        Assert.Equal(ContentUpgrade.upgradeCharMagnet, Get<UILabel>("DialogChar/Content").text);
        Assert.Equal(ContentUpgrade.priceCharMagnet[2], Get<UILabel>("BtnUpgrade/Price").text);
        Assert.True(Obj("_5Point/Pip2").activeSelf);
        Assert.False(Obj("_5Point/Pip3").activeSelf);
        Assert.True(Obj("BtnUpgrade").activeSelf);
        Assert.False(Obj("BtnBuy").activeSelf);
        // Health at its maximum hides the upgrade button; one stat at the maximum is quest 35.
        Open("TabButton1", "health");
        Assert.False(Obj("BtnUpgrade").activeSelf);
        Assert.True(QuestController.arrQuest[34]);
        // Three stats at the maximum, each shown by its own entry, are quest 36.
        Assert.True(QuestController.arrQuest[35]);
        // Crates shows both the buy and the upgrade button.
        Open("TabButton1", "crates");
        Assert.True(Obj("BtnBuy").activeSelf);
        Assert.True(Obj("BtnUpgrade").activeSelf);
    }

    [Fact]
    public void TappingAnEntryOpensItsDialog()
    {
        OpenShop(0);
        Open("TabButton3", "Shield");
        // Entries on the third tab use the three-pip row, and the five-pip row is hidden.
        Assert.Equal("Shield", Get<DialogCharController>("DialogChar").type);
        Assert.True(Get<Animator>("DialogChar").GetBool("Appear"));
        Assert.False(Get<Animator>("DialogChar").GetBool("Disappear"));
        Assert.True(Obj("_3Point").activeSelf);
        Assert.False(Obj("_5Point").activeSelf);
        Assert.Equal(ContentUpgrade.upgradeSupportShield, Get<UILabel>("DialogChar/Content").text);
    }

    [Fact]
    public void AnEquippedWeaponIsTheOneTheNextRunCarries()
    {
        // Only Sung2 has a saved level; Sung1 is marked Equipped before any tap.
        OpenShop(0, ("levelMap", 3), ("Sung2", 1));
        Open("TabButton2", "Sung2");
        Assert.True(Obj("Item_Sung1/Equipped").activeSelf);
        Assert.True(Obj("BtnEquip").activeSelf);
        Engine.Tap(Obj("BtnEquip"));
        Frame();
        Assert.Equal("Sung2", PointController1.isSung);
        Assert.False(Obj("BtnEquip").activeSelf);
        Assert.True(Obj("Item_Sung2/Equipped").activeSelf);
        Assert.False(Obj("Item_Sung1/Equipped").activeSelf);

        // GamePlay is loaded to check that the hero carries the weapon chosen in the shop.
        Load("GamePlay");
        Frame();
        Assert.True(Obj("Hero/Sung2").activeSelf);
        Assert.False(Obj("Hero/Sung1").activeSelf);
    }

    [Fact]
    public void AWeaponNotOwnedCannotBeEquipped()
    {
        // With no saved weapon levels, neither entry offers equipping.
        OpenShop(0, ("levelMap", 3));
        Open("TabButton2", "Sung2");
        Assert.False(Obj("BtnEquip").activeSelf);
        Open("TabButton2", "Sung1");
        Assert.False(Obj("BtnEquip").activeSelf);
    }

    [Fact]
    public void WeaponsOpenByPlayerLevelAndALockedOneTakesNoTap()
    {
        // The upgrade notification is set before loading so the newly opened weapon shows its New
        // marker. With levelMap 4, Sung3 is open while Sung4 keeps its lock and a disabled
        // collider. Tap returns false on locked entries, and the dialog type stays null.
        NotificationController.NotificationUpgrade = true;
        OpenShop(0, ("levelMap", 4));
        Engine.Tap(Obj("TabButton2"));
        Frame();
        Assert.True(Get<BoxCollider>("Item_Sung3").enabled);
        Assert.False(Obj("Item_Sung3/Lock").activeSelf);
        Assert.True(Obj("Item_Sung3/New").activeSelf);
        Assert.False(Get<BoxCollider>("Item_Sung4").enabled);
        Assert.True(Obj("Item_Sung4/Lock").activeSelf);
        Assert.False(Engine.Tap(Obj("Item_Sung4")));
        Assert.False(Engine.Tap(Obj("Item_Sung10")));
        Assert.Null(Get<DialogCharController>("DialogChar").type);

        // After one visit to the page, a new load of the shop no longer shows New on Sung3.
        Load("Upgrade");
        Frame();
        Engine.Tap(Obj("TabButton2"));
        Frame();
        Assert.False(Obj("Item_Sung3/New").activeSelf);
    }

    [Fact]
    public void ATabOpensItsPageAndGreysTheOthers()
    {
        OpenShop(0);
        // Only the first tab's page is shown at the start.
        Assert.False(Obj("Tab2").activeSelf);
        Engine.Tap(Obj("TabButton2"));
        Assert.True(Obj("Tab2").activeSelf);
        Assert.False(Obj("Tab1").activeSelf);
        // An unselected tab's icon is greyed to 0.5 red, while the selected one stays at 1.
        Assert.Equal(0.5f, Get<UISprite>("TabButton1/Icon").color.r);
        Assert.Equal(1f, Get<UISprite>("TabButton2/Icon").color.r);
        Assert.False(Obj("TabButton1/Noti").activeSelf);
        // The tab badge follows NotificationUpgrade on the next frame.
        NotificationController.NotificationUpgrade = true;
        Frame();
        Assert.True(Obj("TabButton1/Noti").activeSelf);

        // A code outside the tabs changes nothing.
        Obj("TabManager").SendMessage("changeTab", 4);
        Get<TabUpController>("TabButton3").tabIndex = 7;
        Engine.Tap(Obj("TabButton3"));
        Assert.True(Obj("Tab2").activeSelf);
        Assert.False(Obj("Tab3").activeSelf);
    }

    [Fact]
    public void ThePlayButtonLeavesAfterHalfASecond()
    {
        NotificationController.NotificationUpgrade = true;
        OpenShop(0);
        // currentScene is set to −1 so the later 0 shows that the play button wrote it.
        SaveVariables.currentScene = -1;
        Engine.Tap(Obj("BtnPlay"));
        // After 0.4 s the scene is still the shop; by 0.6 s GamePlay is loaded, so the delay is
        // half a second.
        Run(0.4f);
        Assert.Equal("Upgrade", Engine.LoadedScene);
        Run(0.2f);
        Assert.Equal("GamePlay", Engine.LoadedScene);
        Assert.Equal(0, SaveVariables.currentScene);
        Assert.False(NotificationController.NotificationUpgrade);
    }

    [Fact]
    public void TheShopButtonsGoToPurchaseAndTheMenu()
    {
        OpenShop(0);
        Obj("PlusController").SendMessage("GoldClick");
        // Each Run of 0.6 s passes the leave delay. plus is set to 0 for gold, 1 for gems and 2
        // for fuel.
        Run(0.6f);
        Assert.Equal("Purchase", Engine.LastLoadRequest);
        Assert.Equal(0, VariableSetting.plus);
        Assert.True(Printed("Analytics: Menu / Click Button / LoadGold"));
        Obj("PlusController").SendMessage("GemClick");
        Run(0.6f);
        Assert.Equal(1, VariableSetting.plus);
        Assert.True(Printed("Analytics: Menu / Click Button / LoadGem"));
        Obj("PlusController").SendMessage("FuelClick");
        Assert.Equal(2, VariableSetting.plus);
        Obj("PlusController").SendMessage("BackMenu");
        Run(0.6f);
        Assert.Equal("MainMenu", Engine.LastLoadRequest);
        Assert.True(Printed("Analytics: Menu / Click Button / BackToMenu"));

        // The Escape key leads to MainMenu as the back button does.
        Load("Upgrade");
        Engine.Press(KeyCode.Escape);
        Frame();
        Assert.Equal("MainMenu", Engine.LastLoadRequest);
    }

    [Fact]
    public void ProgressCarriesFromTheShopToALevelAndBack()
    {
        // The 2.7 s run covers the play delay and time in the level. The 4403 coins asserted after
        // returning include both purchases and whatever the level changed.
        OpenShop(5000, ("levelMap", 5), ("Level", 4), ("Map", 1));
        Open("TabButton2", "Sung1");
        Engine.Tap(Obj("BtnUpgrade"));
        Open("TabButton2", "Sung2");
        Engine.Tap(Obj("BtnUpgrade"));
        Engine.Tap(Obj("BtnEquip"));
        Engine.Tap(Obj("BtnPlay"));
        Run(2.7f);
        Load("Upgrade");
        Assert.Equal(4403, SaveVariables.coin);
        Assert.Equal(1, PointController1.Sung1);
        Assert.Equal("Sung2", PointController1.isSung);
    }

    [Fact]
    public void ProgressIsKeptAcrossARestart()
    {
        // Health and Sung1 each cost 100 at their first level, leaving 1000 − 100 − 100 = 800.
        OpenShop(1000);
        Open("TabButton1", "health");
        Engine.Tap(Obj("BtnUpgrade"));
        Open("TabButton2", "Sung1");
        Engine.Tap(Obj("BtnUpgrade"));
        // Restart resets the statics and the engine but keeps the save folder, so the values
        // asserted after Load come from what was saved.
        Engine.Quit();
        Restart();
        Load("Upgrade");
        Assert.Equal(1, PointController1.health);
        Assert.Equal(1, PointController1.Sung1);
        // The weapon level is also held in ES2 storage, not only in prefs.
        Assert.Equal(1, ES2.Load<int>("Sung1"));
        Assert.Equal(800, SaveVariables.coin);

        // These statics are set directly, with no purchase. Pausing without quitting is enough for
        // them to survive the restart.
        SaveVariables.zone = 2;
        PointController1.stomp = 3;
        Engine.Pause(true);
        Restart();
        Load("Upgrade");
        Assert.Equal(2, SaveVariables.zone);
        Assert.Equal(3, PointController1.stomp);
    }
}

/*
 * Builds the shop: the shared controllers and quest keeper, the play button, the detail dialog
 * with its 3, 4 and 5 pip rows, and three tabs whose pages hold one entry per stat, weapon and
 * support item. It also adds the NPC with the first tutorial. Local functions capture the dialog,
 * buttons and items, so each row and entry is wired to the same shared objects. Entry records
 * every entry in items, which the tutorial wiring at the end reads, so the entries must be built
 * first.
 */
using System.Linq;
using UnityEngine;
using static Build;

/// <summary>
/// The "Upgrade" scene, the shop: three tabs of entries (the hero's stats, the weapons, the
/// support items), the detail dialog with its point rows and buttons, the first tutorial's NPC,
/// and the objects that load and save the player's progress.
/// </summary>
public static class ShopScene
{
    /// <summary>
    /// There are nine stats, ten weapons named Sung1 to Sung10 and eight supports. Each name
    /// becomes an entry's type and its Item_ name.
    /// </summary>
    public static readonly string[] Stats = { "health", "crates", "magnet", "damage", "weapons", "pant", "shirt", "support", "stomp" };
    public static readonly string[] Weapons = Enumerable.Range(1, 10).Select(i => "Sung" + i).ToArray();
    public static readonly string[] Supports = { "Medical", "Nuclear", "Helicopter", "Magnet", "Booster", "Canon", "Shield", "AirPlane" };

    public static void Make()
    {
        Obj("PointController1").Add<PointController1>();
        Obj("SaveVariables").Add<SaveVariables>();
        Obj("LevelController").Add<LevelController>();
        Obj("PlusController").Add<PlusController>();
        Quests();
        var play = Obj("BtnPlay").Tappable();
        play.Add<UpButtonGUI>(u => { u.progress = Label("Progress", play); u.nameScene = "GamePlay"; });

        var dialog = Obj("DialogChar");
        dialog.Add<Animator>();
        var content = Label("Content", dialog);
        var upgrade = Obj("BtnUpgrade", dialog).Tappable();
        upgrade.Add<UISprite>();
        var price = Label("Price", upgrade);
        var buy = Obj("BtnBuy", dialog);
        var equip = Obj("BtnEquip", dialog).Tappable();
        equip.Add<EquipBtnControll>();
        var close = Obj("BtnCloseDialog", dialog).Tappable();
        GameObject Row(int pips)
        {
            var row = Off("_" + pips + "Point", dialog);
            row.Add<PointController>(p =>
            {
                // Each row, _3Point to _5Point, starts inactive with that many inactive pips. All
                // rows share the dialog's content, price, upgrade and buy objects.
                p.arrPoint = Pips(row, pips);
                p.isDialog = p.isPoint = true;
                p.content = content;
                p.priceTxt = price;
                p.btnUpgrade = p.btnUpgradeWeapons = upgrade;
                p.btnBuy = buy;
            });
            return row;
        }
        var rows = new[] { Row(3), Row(4), Row(5) };
        // The rows go to both scripts in the same order: 3, 4, then 5 pips.
        upgrade.Add<UpgradeButton>(u => { u._3Point = rows[0]; u._4Point = rows[1]; u._5Point = rows[2]; u.eQuidBtn = equip; u.Gia = price; });
        dialog.Add<DialogCharController>(d => { d._3Point = rows[0]; d._4Point = rows[1]; d._5Point = rows[2]; d.btnUpgrade = upgrade; d.btnEquip = equip; });

        var manager = Obj("TabManager");
        var pages = new[] { Obj("Tab1", manager), Obj("Tab2", manager), Obj("Tab3", manager) };
        var buttons = Enumerable.Range(1, 3).Select(i => Obj("TabButton" + i).Tappable()).ToArray();
        UISprite Part(int tab, string name) { return Sprite(name, buttons[tab]); }
        manager.Add<TabUpManager>(t =>
        {
            t.NumberOfTabs = 3;
            t.Tab1 = pages[0]; t.Tab2 = pages[1]; t.Tab3 = pages[2];
            t.icon1 = Part(0, "Icon"); t.icon2 = Part(1, "Icon"); t.icon3 = Part(2, "Icon");
            t.bg1 = Part(0, "Bg"); t.bg2 = Part(1, "Bg"); t.bg3 = Part(2, "Bg");
            t.xoay1 = Obj("Glow", buttons[0]); t.xoay2 = Obj("Glow", buttons[1]); t.xoay3 = Obj("Glow", buttons[2]);
        });
        for (int i = 0; i < 3; i++)
        {
            var button = buttons[i];
            // tabIndex is 1-based, so TabButton1 gets 1.
            int index = i + 1;
            button.Add<TabUpController>(c => { c.tabManager = manager; c.tabIndex = index; c.noti = Off("Noti", button); });
        }

        var items = new System.Collections.Generic.Dictionary<string, GameObject>();
        GameObject Entry(GameObject page, string type, int pips, int lockType = 0)
        {
            // The indexer overwrites a repeated type instead of throwing. The lists hold no
            // repeats, and magnet and Magnet are distinct keys because the comparison is
            // case-sensitive.
            var item = items[type] = Obj("Item_" + type, page).Tappable();
            item.Add<ItemClick>(c => { c.type = type; c.dialog = dialog; });
            // Only weapon entries get an inactive Equipped mark; other entries leave isEquided
            // null.
            item.Add<PointController>(p => { p.type = type; p.arrPoint = Pips(item, pips); p.isEquided = lockType > 0 ? Off("Equipped", item) : null; });
            if (lockType > 0)
            {
                // LockController gates types 2 to 9; Sung1 (1) is open and Sung10 (10) stays locked.
                var lockMark = lockType == 10 ? Obj("Lock", item) : Off("Lock", item);
                // Sung10's lock mark shows from the start and its collider is off, so it takes no
                // tap.
                item.GetComponent<BoxCollider>().enabled = lockType != 10;
                item.Add<LockController>(l => { l.type = lockType; l.UILock = lockMark; l.Noti = Off("New", item); });
            }
            return item;
        }
        // Stats get 5 pips except stomp, which gets 4; weapons get 4 and supports 3, matching the
        // dialog's rows.
        foreach (var type in Stats) Entry(pages[0], type, type == "stomp" ? 4 : 5);
        // lockType runs 1 to 10 with the weapon's number: Sung1 gets 1, and Sung10 gets 10.
        for (int i = 0; i < Weapons.Length; i++) Entry(pages[1], Weapons[i], 4, i + 1);
        foreach (var type in Supports) Entry(pages[2], type, 3);

        var npc = Obj("NPC");
        var next = Obj("NPCNext", npc).Tappable();
        GameObject Pane(string name) { return Off(name, npc); }
        npc.Add<NPCController>(n =>
        {
            n.pane1 = Pane("pane1"); n.pane3 = Pane("pane3"); n.pane4 = Pane("pane4"); n.pane5 = Pane("pane5");
            n.pane6 = Pane("pane6"); n.pane7 = Pane("pane7"); n.pane8 = Pane("pane8"); n.pane9 = Pane("pane9");
            n.pane10 = Pane("pane10"); n.pane11 = Pane("pane11"); n.pane12 = Pane("pane12"); n.pane13 = Pane("pane13");
            n.pane13_1 = Pane("pane13_1"); n.pane14 = Pane("pane14");
        });
        BoxCollider Tap(GameObject go) { return go.GetComponent<BoxCollider>(); }
        Obj("FirstTutorialController").Add<FirstTutorialController>(f =>
        {
            f.NPC = npc;
            // Each step's collider is the BoxCollider that Tappable added. Several steps reuse
            // one, such as NPCNext for steps 1, 3 and 14.
            f.colliders1 = f.colliders3 = f.colliders14 = Tap(next);
            // buttons[1] is TabButton2, whose page Tab2 holds the weapons. buttons[0], used at
            // step 8, is the button for Tab1, which holds the stats.
            f.colliders4 = Tap(buttons[1]);
            f.colliders5 = Tap(items["Sung1"]);
            f.colliders6 = f.colliders10 = Tap(upgrade);
            f.colliders7 = f.colliders11 = Tap(close);
            f.colliders8 = Tap(buttons[0]);
            f.colliders9 = Tap(items["health"]);
            f.colliders12 = f.colliders13 = Tap(play);
        });
    }

    static GameObject[] Pips(GameObject parent, int count)
    {
        // Pips are named Pip1 to PipN and start inactive.
        return Enumerable.Range(1, count).Select(i => Off("Pip" + i, parent)).ToArray();
    }

    /// <summary>The quest keeper that every scene holds, with its completion notice.</summary>
    public static void Quests()
    {
        var quests = Obj("_QuestController");
        // The notice label starts inactive under the quest object. Level calls this too, so the
        // gameplay scenes hold the same kind of keeper.
        quests.Add<QuestController>(q => q.notice = Label("QuestNotice", quests, false));
    }
}

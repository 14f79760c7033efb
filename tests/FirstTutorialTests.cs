/*
 * Walks the first tutorial in the Upgrade scene, whose step is kept in the static
 * FirstTutorialController.indexFirstTut. GoTo writes a step and sends SwitchTut, as the NPC's next
 * buttons do. Engine.Tap acts as the player, and its result is asserted as whether the tap was
 * taken. Tappable lists enabled BoxColliders, showing that each step leaves only its own target
 * open.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The first tutorial in the shop.</summary>
public class FirstTutorialTests : SceneTest
{
    /// <summary>What the NPC's own buttons do in the scene: go on to a step.</summary>
    static void GoTo(int step)
    {
        FirstTutorialController.indexFirstTut = step;
        Obj("FirstTutorialController").SendMessage("SwitchTut");
    }

    static string[] Tappable()
    {
        // A single name in this array means the current step has disabled every other BoxCollider
        // in the scene.
        return Object.FindObjectsOfType<BoxCollider>().Where(b => b.enabled).Select(b => b.name).ToArray();
    }

    [Fact]
    public void ANewPlayerIsLedThroughTheShop()
    {
        Load("Upgrade");
        Frame();
        Assert.Equal(1, FirstTutorialController.indexFirstTut);
        Assert.False(Obj("NPC").activeSelf);
        Run(0.5f);
        Assert.True(Obj("NPC/pane1").activeInHierarchy);
        Assert.Equal(new[] { "NPCNext" }, Tappable());

        GoTo(3);
        // Step 3 is expected to give the player 4000 coins to spend in the shop.
        Assert.Equal(4000, SaveVariables.coin);
        GoTo(4);
        Assert.True(Engine.Tap(Obj("TabButton2")));
        Assert.Equal(5, FirstTutorialController.indexFirstTut);
        Assert.Equal(new[] { "Item_Sung1" }, Tappable());
        Assert.True(Engine.Tap(Obj("Item_Sung1")));
        Assert.Equal(6, FirstTutorialController.indexFirstTut);
        // Four upgrades of Item_Sung1 move the step from 6 to 7. The next frame hides BtnUpgrade
        // and leaves only BtnCloseDialog open.
        for (int i = 0; i < 4; i++) Assert.True(Engine.Tap(Obj("BtnUpgrade")));
        Assert.Equal(7, FirstTutorialController.indexFirstTut);
        Frame();
        Assert.False(Obj("BtnUpgrade").activeSelf);
        Assert.Equal(new[] { "BtnCloseDialog" }, Tappable());
        GoTo(8);
        Assert.True(Engine.Tap(Obj("TabButton1")));
        Assert.Equal(9, FirstTutorialController.indexFirstTut);
        Frame();
        Assert.True(Engine.Tap(Obj("Item_health")));
        Assert.True(Engine.Tap(Obj("BtnUpgrade")));
        Assert.Equal(11, FirstTutorialController.indexFirstTut);
        Assert.Equal(1, PointController1.health);
        GoTo(12);
        // BtnPlay at step 12 moves to step 13 and loads GamePlay within 0.6 s.
        Assert.True(Engine.Tap(Obj("BtnPlay")));
        Run(0.6f);
        Assert.Equal(13, FirstTutorialController.indexFirstTut);
        Assert.Equal("GamePlay", Engine.LoadedScene);

        // Back in Upgrade, level and unlockMap1 are 2 and panes 13 and 13_1 show. Steps 14 and 15
        // end the tutorial and store TutComplete as 1.
        Load("Upgrade");
        Frame();
        Assert.Equal(2, SaveVariables.level);
        Assert.Equal(2, SaveVariables.unlockMap1);
        Run(0.5f);
        Assert.True(Obj("NPC/pane13").activeInHierarchy);
        Assert.True(Obj("NPC/pane13_1").activeInHierarchy);
        GoTo(14);
        Run(0.5f);
        GoTo(15);
        Assert.False(FirstTutorialController.isFirstTut);
        Assert.Equal(1, PlayerPrefs.GetInt("TutComplete"));
        Run(0.5f);
        Assert.False(Obj("NPC").activeSelf);
    }

    [Fact]
    public void TheStepIsResumedAfterARestart()
    {
        // Step 5, reached by tapping TabButton2, survives Quit and Restart, and pane5 shows again
        // after the reload.
        Load("Upgrade");
        Frame();
        GoTo(4);
        Engine.Tap(Obj("TabButton2"));
        Engine.Quit();
        Restart();
        Load("Upgrade");
        Frame();
        Assert.Equal(5, FirstTutorialController.indexFirstTut);
        Run(0.5f);
        Assert.True(Obj("NPC/pane5").activeInHierarchy);
    }

    [Fact]
    public void AFinishedTutorialStaysHidden()
    {
        PlayerPrefs.SetInt("TutComplete", 1);
        Load("Upgrade");
        Run(1f);
        Assert.False(FirstTutorialController.isFirstTut);
        Assert.False(Obj("NPC").activeSelf);
        Assert.True(Get<BoxCollider>("TabButton2").enabled);
    }

    [Fact]
    public void ATapMovesTheTutorialOnlyAtItsOwnStep()
    {
        // At step 5, clicking Item_health or switching to tab 1 leaves the step alone. At step 9
        // the same holds for Item_Sung1 and tab 2, and TabButton2 refuses the tap.
        Load("Upgrade");
        Frame();
        GoTo(5);
        Obj("Item_health").SendMessage("OnClick");
        Obj("TabManager").SendMessage("changeTab", 1);
        Assert.Equal(5, FirstTutorialController.indexFirstTut);
        GoTo(9);
        Obj("Item_Sung1").SendMessage("OnClick");
        Obj("TabManager").SendMessage("changeTab", 2);
        Assert.Equal(9, FirstTutorialController.indexFirstTut);
        Assert.False(Engine.Tap(Obj("TabButton2")));
    }
}

/*
 * These tests play the "Tutorial" scene frame by frame. RunToPanel steps until timeScale drops to
 * 0, which is how a tutorial panel shows. Jump acts out a jump as the animator would: it calls
 * Hero.Jump, holds the jump state until maxJump reaches 2 (taken as landed), can trigger a super
 * fall on the way, and then returns to the run state. The tests then check that a move given on a
 * panel unfreezes the game, and that a skipped move places the step again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The in-game tutorial ("Tutorial").</summary>
public class TutorialTests : LevelTest
{
    void StartTutorial()
    {
        Load("Tutorial");
        Frame();
        // The hero is kept after the first frame so Jump's conditions can read its position.
        hero = Obj("Hero");
    }

    /// <summary>Runs until a tutorial panel freezes the game, or the time is up.</summary>
    bool RunToPanel(float seconds)
    {
        // Time is counted in the 0.02 s that Frame steps, so 30 s is 1500 frames.
        for (float t = 0f; t < seconds; t += 0.02f)
        {
            Frame();
            if (Time.timeScale == 0f) return true;
        }
        return false;
    }

    /// <summary>A jump as the animator plays it: the jump state until the hero is down again.</summary>
    void Jump(System.Func<bool> stompWhen = null)
    {
        Hero.Jump();
        Animator.Play("hun-jump1");
        // The jump ends once maxJump is back to 2, capped at 200 frames (4 s).
        for (int i = 0; i < 200 && Hero.maxJump < 2; i++)
        {
            // The SupperFall check makes the stomp start only once per jump.
            if (stompWhen != null && stompWhen() && !Animator.GetBool("SupperFall"))
            {
                Hero.SupperFall();
                Animator.Play("hun-superFall");
            }
            Frame();
        }
        Animator.Play("hun-run1");
    }

    [Fact]
    public void ThePlayerIsTaughtEachMoveAndTheTutorialEnds()
    {
        StartTutorial();
        Assert.Equal(10000f, Health.health);
        for (int step = 0; step < 6; step++)
        {
            Assert.True(RunToPanel(30f));
            int index = TutorialController.index_Tut;
            // Index 0 maps to PanelTut1 and index 2 to PanelTut2; any other index names its own
            // panel.
            Assert.True(Obj("PanelTut" + (index == 0 ? 1 : index == 2 ? 2 : index)).activeSelf);
            if (index == 3) Hero.Sliding();
            else if (index == 4)
            {
                var box = Obj("childBox").GetComponent<BoxCollider2D>();
                // The stomp starts once the hero is within 2.5 units before the box's x.
                Jump(() => hero.transform.position.x > box.transform.position.x - 2.5f);
            }
            else Jump();
            Assert.Equal(1f, Time.timeScale);
        }

        // Up to 1000 frames (20 s) are allowed for the scene to ask for a load.
        for (int i = 0; i < 1000 && Engine.LastLoadRequest == null; i++) Frame();
        Assert.Equal("Menu", Engine.LastLoadRequest);
        Assert.Equal(7, TutorialController.index_Tut);
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        Assert.False(TutorialController.isTutorial);
    }

    [Fact]
    public void APanelFreezesTheGameUntilItsMove()
    {
        StartTutorial();
        Assert.True(RunToPanel(5f));
        Assert.True(AudioListener.pause);
        Assert.True(ScreenTouchX.isControll);
        Run(2f);
        Assert.True(ScreenTouchX.isControll);
        Hero.Sliding();
        Assert.Equal(0f, Time.timeScale);
        Jump();
        Assert.False(AudioListener.pause);
        Assert.False(Obj("PanelTut1").activeSelf);
        Assert.False(ScreenTouchX.isControll);
        Run(0.5f);
        Assert.True(Obj("TextComplete").activeSelf);
        Assert.Equal("Great!", Get<UILabel>("TextComplete").text);
        Run(2f);
        Assert.False(Obj("TextComplete").activeSelf);
    }

    [Fact]
    public void AFailedStepIsPlacedAgain()
    {
        StartTutorial();
        Assert.True(RunToPanel(5f));
        // Forcing timeScale back to 1 skips the move. The hero loses 50 health (10000 to 9950)
        // without dying, the step stays at index 1, and two traps are present.
        Time.timeScale = 1f;
        Run(2f);
        Assert.Equal(9950f, Health.health);
        Assert.False(Hero.isDealth);
        Assert.Equal(1, TutorialController.index_Tut);
        Assert.Equal(0, TutorialController.index);
        Assert.Equal(2, Engine.SceneObjects().Count(g => g.name == "Trap(Clone)"));
    }

    [Fact]
    public void TheTutorialsGameOverStopsTheMusic()
    {
        StartTutorial();
        // "fail" is sent straight to the hero to reach the game-over dialog.
        hero.SendMessage("fail");
        Assert.True(Hero.endLevel);
        Assert.True(Obj("DialogGameOver").activeSelf);
        Assert.False(Get<AudioSource>("_MapController").isPlaying);
    }
}

/*
 * Covers running, jumping, sliding, stomping, health, death, falling, revival and the finish in
 * GamePlay, mostly on level 1. Each test reaches the hero's controller, health and animator
 * through LevelTest, calls its methods directly, and checks flags, counters, bars and dialogs
 * after game time passes.
 */
using UnityEngine;
using Xunit;

/// <summary>The level ("GamePlay"): running, health, falling and winning.</summary>
public class RunTests : LevelTest
{
    [Fact]
    public void TheHeroRunsJumpsAndLands()
    {
        StartLevel();
        float x = hero.transform.position.x;
        Run(0.5f);
        // The hero runs 10 units in 0.5 s, a speed of 20, the same value speed returns to after
        // sliding.
        Assert.Equal(x + 10f, hero.transform.position.x, 1);

        // Jump gives an upward speed of 12 and drops maxJump to 1. hun-jump1 is played by hand
        // before DoubleJump. After landing within 3 s, maxJump is 2 again and OnGround is set.
        Hero.Jump();
        Animator.Play("hun-jump1");
        Assert.Equal(12f, hero.rigidbody2D.velocity.y, 2);
        Assert.Equal(1, Hero.maxJump);
        Assert.True(Animator.GetBool("SingleJump"));
        Assert.True(QuestController.arrQuest[0]);
        Run(0.3f);
        Assert.True(hero.transform.position.y > 2f);
        Hero.DoubleJump();
        Assert.Equal(0, Hero.maxJump);
        Assert.True(QuestController.arrQuest[1]);
        Assert.Equal(1, PropsStarPlayer.jumpMission50);
        Run(3f);
        Assert.Equal(0f, hero.transform.position.y, 2);
        Assert.Equal(2, Hero.maxJump);
        Assert.True(Animator.GetBool("OnGround"));
        Assert.False(Animator.GetBool("DoubleJump"));
    }

    [Fact]
    public void JumpsInTheAirAreLimited()
    {
        StartLevel();
        Hero.Jump();
        Run(0.2f);
        // A second Jump in the air leaves maxJump at 1. A second DoubleJump leaves it at 0, and
        // jumpMission50 counts only one double jump.
        Hero.Jump();
        Assert.Equal(1, Hero.maxJump);
        Animator.Play("hun-jump1");
        Hero.DoubleJump();
        Hero.DoubleJump();
        Assert.Equal(0, Hero.maxJump);
        Assert.Equal(1, PropsStarPlayer.jumpMission50);
    }

    [Fact]
    public void SlidingAndStompingFollowTheirLevels()
    {
        StartLevel();
        // Sliding doubles speed from 20 to 40, and endSliding restores 20 and hides SlideEffect.
        Hero.Sliding();
        Assert.Equal(40f, Hero.speed);
        Assert.True(Animator.GetBool("Sliding"));
        Assert.True(Obj("Hero/SlideEffect").activeSelf);
        Hero.endSliding();
        Assert.Equal(20f, Hero.speed);
        Assert.False(Obj("Hero/SlideEffect").activeSelf);

        // At stomp level 2, SupperFall subtracts 60 from the current vertical speed; a hero rising
        // at 10, for example, ends up at -50.
        PointController1.stomp = 2;
        Hero.Jump();
        Run(0.1f);
        float vy = hero.rigidbody2D.velocity.y;
        Hero.SupperFall();
        Assert.True(Animator.GetBool("SupperFall3"));
        Assert.Equal(vy - 60f, hero.rigidbody2D.velocity.y, 2);
        // A higher stomp lands on plain ground, which has no box to break.
        Animator.Play("hun-supperFall3");
        Run(1f);
        Assert.Equal(0f, hero.transform.position.y, 1);
    }

    /// <summary>
    /// Max health is 400 at level 0, rising 150 by level 3 and another 100 by level 5. The health
    /// power at level 2 gives 800, twice 400, and the run starts at full health.
    /// </summary>
    [Theory]
    [InlineData(0, false, 400f)]
    [InlineData(3, false, 550f)]
    [InlineData(5, false, 650f)]
    [InlineData(2, true, 800f)]
    public void MaxHealthFollowsTheUpgradeOrThePower(int level, bool power, float max)
    {
        PlayerPrefs.SetInt("health", level);
        PropsStarPlayer.isPowerHealth = power;
        StartLevel();
        Assert.Equal(max, Health.healthMax);
        Assert.Equal(max, Health.health);
    }

    [Fact]
    public void HealthShowsOnTheBarAndTheHeroDiesBelowOne()
    {
        StartLevel();
        // Health 300 of 400 shows as 75 on HealthBar. On level 1 Hurt does not end the level.
        // Health 0.5 kills the hero within two frames, and nguoichet plays exactly once.
        Health.health = 300f;
        Frame();
        Assert.Equal(75, Get<EnergyBar>("HealthBar").valueCurrent);
        Health.Hurt();
        Assert.False(Hero.endLevel);
        Health.health = 0.5f;
        Frame();
        Frame();
        Assert.True(Hero.isDealth);
        Assert.True(CharacterControllerX.isPlayerDealth);
        Assert.True(Animator.GetBool("Dealth"));
        Assert.True(Obj("Hero/Sung1").GetComponent<Animator>().GetBool("Dealth"));
        Assert.Single(Engine.Lines.FindAll(l => l == "Sound: Sounds/GamePlay/Player/nguoichet"));

        // Revived, the hero dies again: his collider moves off his body once more.
        Hero.hoiSinh();
        // hoiSinh is expected to restore the center to (1.22, 1.25), so the second death has a
        // center to move again.
        Assert.Equal(new Vector2(1.22f, 1.25f), hero.GetComponent<BoxCollider2D>().center);
        Health.health = 0.5f;
        Frame();
        Frame();
        Assert.Equal(new Vector2(-10f, 2f), hero.GetComponent<BoxCollider2D>().center);
    }

    [Fact]
    public void OnLevelFiveAnyHitEndsTheGame()
    {
        StartLevel(5);
        Health.Hurt();
        Assert.True(Hero.endLevel);
        Assert.True(Obj("DialogSaveMe").activeSelf);
        Assert.True(GameController.isGameOver);
    }

    [Fact]
    public void AFallOpensSaveMeAndTheCountdownEndsTheGame()
    {
        StartLevel();
        PropsStarPlayer.coin = 7;
        // Put at 202 with the camera at 200, the hero falls within 2 s, DialogSaveMe opens and
        // Vibrate is printed. The Clock is near half 2.5 s later, and 3 s after that the game is
        // over with the run's 7 coins cleared.
        Put("Hero", 202f, 0f);
        Put("Camera", 200f, 5f);
        Run(2f);
        Assert.True(Hero.Fall);
        Assert.True(Obj("DialogSaveMe").activeSelf);
        Assert.True(Printed("Vibrate"));
        Run(2.5f);
        int left = Get<EnergyBar>("Clock").valueCurrent;
        Assert.InRange(left, 40, 60);
        Run(3f);
        Assert.False(Obj("DialogSaveMe").activeSelf);
        Assert.True(Obj("DialogGameOver").activeSelf);
        Assert.True(GameController.isGameOver);
        Assert.Equal(0, PropsStarPlayer.coin);
    }

    [Fact]
    public void TheCountdownRunsOnlyOnLevelOne()
    {
        StartLevel(4);
        // On level 4 the Clock stays at 100 for 6 s and DialogGameOver never opens.
        Hero.ShowDialogGameOver();
        Assert.True(Obj("DialogSaveMe").activeSelf);
        Run(6f);
        Assert.Equal(100, Get<EnergyBar>("Clock").valueCurrent);
        Assert.False(Obj("DialogGameOver").activeSelf);
    }

    [Fact]
    public void SaveMeOpensOncePerDeath()
    {
        StartLevel(4);
        // Once DialogSaveMe has been closed, neither ShowDialogGameOver nor GameOver reopens it.
        // After hoiSinh, GameOver shows it again.
        Hero.ShowDialogGameOver();
        Obj("DialogSaveMe").SetActive(false);
        Hero.ShowDialogGameOver();
        Hero.GameOver();
        Assert.False(Obj("DialogSaveMe").activeSelf);
        Hero.hoiSinh();
        Hero.GameOver();
        Assert.True(Obj("DialogSaveMe").activeSelf);
    }

    [Fact]
    public void ARevivedHeroRunsOnFromGroundAhead()
    {
        StartLevel(4);
        Put("Hero", 202f, 0f);
        Put("Camera", 200f, 5f);
        Run(2f);
        Assert.True(Hero.Fall);
        // Revived after the fall, the hero is placed past x 240 with scale 0.7. He lands at y 0
        // within 2 s and runs at 20 again, covering 10 in 0.5 s.
        Hero.hoiSinh();
        Assert.False(Obj("DialogSaveMe").activeSelf);
        Assert.Equal(0.7f, hero.transform.localScale.x);
        Assert.True(hero.transform.position.x > 240f);
        Run(2f);
        Assert.False(Hero.Fall);
        Assert.Equal(0f, hero.transform.position.y, 2);
        float x = hero.transform.position.x;
        Run(0.5f);
        Assert.Equal(x + 10f, hero.transform.position.x, 1);
    }

    [Fact]
    public void GivingUpShowsGameOver()
    {
        StartLevel();
        PropsStarPlayer.enemy = 3;
        // GameOver ends the level and stops the camera. Closing DialogSaveMe shows DialogGameOver
        // and resets enemy from 3 to 0 without a win.
        Hero.GameOver();
        Assert.True(Hero.endLevel);
        Assert.True(Get<MyCameraMove>("Camera").isStop);
        Assert.True(Engine.Tap(Obj("DialogSaveMe/BtnClose")));
        Assert.False(Obj("DialogSaveMe").activeSelf);
        Assert.True(Obj("DialogGameOver").activeSelf);
        Assert.Equal(0, PropsStarPlayer.enemy);
        Assert.False(GameController.isWin);
    }

    [Fact]
    public void TheFinishWinsTheLevelOnce()
    {
        // Reaching x 578 on level 3 of map 2 wins, and the stored values move from levelMap 4 and
        // unlockMap2 1 to 5 and 2. Leaving to 560 and coming back leaves level at 5 and unlockMap2
        // at 2 rather than raising them again.
        PlayerPrefs.SetInt("levelMap", 4);
        PlayerPrefs.SetInt("unlockMap2", 1);
        Load("Upgrade");
        StartLevel(3, 2);
        Put("Hero", 578f, 0f);
        Frame();
        Assert.True(Obj("DialogWin").activeSelf);
        Assert.True(GameController.isWin);
        Assert.Equal(5, PlayerPrefs.GetInt("levelMap"));
        Assert.Equal(2, PlayerPrefs.GetInt("unlockMap2"));
        Assert.Equal(1, PlayerPrefs.GetInt("unlockMap1"));
        Put("Hero", 560f, 0f);
        Run(0.2f);
        Put("Hero", 578f, 0f);
        Frame();
        Assert.Equal(5, SaveVariables.level);
        Assert.Equal(2, SaveVariables.unlockMap2);
    }
}

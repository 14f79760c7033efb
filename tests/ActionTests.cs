/*
 * Drives the GamePlay level through LevelTest. Each test sets static game values or PlayerPrefs
 * before StartLevel, so the level reads them when it loads. It then moves scene objects with Put,
 * advances game time with Frame or Run, and asserts on static counters, component fields and
 * counts of objects by name. Shot borrows a boss's rocket prefab so that enemy shots can be placed
 * anywhere without a boss attacking.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level ("GamePlay"): pickups, enemies, traps and shots, bosses, copters.</summary>
public class ActionTests : LevelTest
{
    /// <summary>
    /// Spawns a copy of Boss1's rocketLaze at (x, y). The asserts below count the copy as
    /// EnemyRocket(Clone), and the caller keeps it to check later whether it was destroyed.
    /// </summary>
    GameObject Shot(float x, float y)
    {
        var rocket = Get<BossController>("Boss1").rocketLaze;
        return (GameObject)Object.Instantiate(rocket, new Vector3(x, y, 0f), Quaternion.identity);
    }

    /// <summary>
    /// Level 4 has coins and fuel on the hero's path, and 2.2 s of running collects them all. Three
    /// coins raise coin, coinMission46 and SaveVariables.coin by the same amount. Each pickup
    /// leaves one PickupEffect(Clone), four in all.
    /// </summary>
    [Fact]
    public void CoinsAndFuelArePickedUpOnTouch()
    {
        StartLevel(4);
        Run(2.2f);
        Assert.Equal(3, PropsStarPlayer.coin);
        Assert.Equal(3, PropsStarPlayer.coinMission46);
        Assert.Equal(3, SaveVariables.coin);
        Assert.Equal(0, Count("Coin") + Count("Fuel"));
        Assert.Equal(4, Count("PickupEffect(Clone)"));
    }

    /// <summary>
    /// isPowerCoin is set before loading, so the same three coins count twice: 3 becomes 6 in both
    /// the run total and the saved total.
    /// </summary>
    [Fact]
    public void TheCoinPowerPaysDouble()
    {
        PropsStarPlayer.isPowerCoin = true;
        StartLevel(4);
        Run(2.2f);
        Assert.Equal(6, PropsStarPlayer.coin);
        Assert.Equal(6, SaveVariables.coin);
    }

    [Fact]
    public void TheMagnetPullsCoinsInRangeExceptOnLevelTwo()
    {
        // A range of 20 lets the coin moved to (-10, 15) reach the hero within 0.3 s. Put moves
        // one of the level's three coins, so two are still counted.
        VariableSetting.rangeNamCham = 20f;
        // With goldE1 as {1, 2}, Enemy1 drops a single coin, which is why the total below rises
        // from 1 to exactly 2.
        VariableSetting.goldE1 = new[] { 1, 2 };
        PropsStarPlayer.isPowerMagnet = true;
        StartLevel(4);
        Put("Coin", -10f, 15f);
        Run(0.3f);
        Assert.Equal(1, PropsStarPlayer.coin);
        Assert.Equal(2, Count("Coin"));
        // Loot dropped while the hero is away finds him when he is back.
        Put("Hero", 70f, 0f);
        // The hero is placed at 70 near Enemy1 and deactivated for the frame in which Enemy1's
        // health hits 0. The dropped coin can therefore only be collected after he is active
        // again, within 0.2 s.
        hero.SetActive(false);
        Get<EnemiesHealth>("Enemy1").health = 0f;
        Run(0.1f);
        hero.SetActive(true);
        Run(0.2f);
        Assert.Equal(2, PropsStarPlayer.coin);

        // On level 2 the same magnet pulls nothing: the coin put at (10, 10) stays and three coins
        // remain after 0.5 s. By 1.5 s endLevel is set and DialogSaveMe is shown.
        StartLevel(2);
        Put("Coin", 10f, 10f);
        Run(0.5f);
        Assert.Equal(3, Count("Coin"));
        Assert.False(Hero.endLevel);
        Run(1f);
        Assert.True(Hero.endLevel);
        Assert.True(Obj("DialogSaveMe").activeSelf);
    }

    /// <summary>
    /// Each row loads level 4 on one map and reads an enemy's starting values. Enemy1's health is
    /// 100, 400 and 600 on maps 1 to 3, with damage fixed at 20. Enemy3 on map 2 shares Enemy1's
    /// health but deals 40.
    /// </summary>
    [Theory]
    [InlineData("Enemy1", 1, 100f, 20f)]
    [InlineData("Enemy1", 2, 400f, 20f)]
    [InlineData("Enemy1", 3, 600f, 20f)]
    [InlineData("Enemy3", 2, 400f, 40f)]
    public void EnemiesTakeHealthAndDamageFromTypeAndMap(string name, int map, float health, float damage)
    {
        StartLevel(4, map);
        Assert.Equal(health, Get<EnemiesHealth>(name).health);
        Assert.Equal(damage, Get<EnemiesHealth>(name).damage);
    }

    [Fact]
    public void AStompKillsAnEnemyThatDropsItsLoot()
    {
        VariableSetting.goldE1 = new[] { 2, 3 };
        VariableSetting.gemE1 = new[] { 1, 2 };
        VariableSetting.fuelE1 = new[] { 1, 2 };
        StartLevel(4);
        // Walking into Enemy1 at x 78 costs its map-1 damage of 20, so health goes from 400 to 380
        // and the enemy survives the plain touch.
        Put("Hero", 78f, 0f);
        Frame();
        Assert.Equal(380f, Health.health);
        // The hero is put in hun-supperFall3 and moved away to x 20 for a frame, so the touch at x
        // 79 starts anew in the stomp state and kills Enemy1.
        Animator.Play("hun-supperFall3");
        Put("Hero", 20f, 0f);
        Frame();
        Put("Hero", 79f, 0f);
        Frame();
        // The loot arrays give exact counts: goldE1 {2, 3} yields 2 coins, and gemE1 and fuelE1
        // {1, 2} yield one each. Quest slot 4 is set by the kill.
        Assert.Equal(2, Count("LootCoin(Clone)"));
        Assert.Equal(1, Count("LootGem(Clone)"));
        Assert.Equal(1, Count("LootFuel(Clone)"));
        Assert.Equal(1, Count("Explosion(Clone)"));
        Assert.True(QuestController.arrQuest[4]);
        // Enemy1 is gone within 0.5 s, and one kill is counted in both enemy and enemyMission32.
        Run(0.5f);
        Assert.Equal(0, Count("Enemy1"));
        Assert.Equal(1, PropsStarPlayer.enemy);
        Assert.Equal(1, PropsStarPlayer.enemyMission32);
    }

    [Fact]
    public void OnLevelThreeAnEnemyLeftBehindEndsTheGame()
    {
        // On level 3 the hero at x 87 leaves the level running, and at x 90 endLevel is set, so
        // the trigger lies between these two positions.
        StartLevel(3);
        Put("Hero", 87f, 0f);
        Frame();
        Assert.False(Hero.endLevel);
        Put("Hero", 90f, 0f);
        Frame();
        Assert.True(Hero.endLevel);
    }

    [Fact]
    public void TheFuelTankBlastHitsEnemiesInRange()
    {
        StartLevel(4);
        // Zero health makes FuelTank blow up within 0.1 s, removing itself and Enemy2. Enemy1
        // keeps its full 100, so it lies outside the blast.
        Get<FuelTankController>("FuelTank").health = 0f;
        Run(0.1f);
        Assert.Equal(0, Count("FuelTank") + Count("Enemy2"));
        Assert.Equal(100f, Get<EnemiesHealth>("Enemy1").health);
    }

    [Fact]
    public void TrapsAndShotsHurtMoreOnLaterMaps()
    {
        StartLevel(4, 2);
        // On map 2 the trap at x 138 takes 90 (400 to 310) and the one at x 149 takes 120 (310 to
        // 190).
        Put("Hero", 138f, 0f);
        Frame();
        Assert.Equal(310f, Health.health);
        Put("Hero", 149f, 0f);
        Frame();
        Assert.Equal(190f, Health.health);

        // The Electric source starts only after the camera is moved to (140, 5), and it stops
        // within 2 s. Assert.Single checks that its cotDien line was logged exactly once.
        Assert.False(Get<AudioSource>("Electric").isPlaying);
        Put("Camera", 140f, 5f);
        Frame();
        Assert.True(Get<AudioSource>("Electric").isPlaying);
        Run(2f);
        Assert.False(Get<AudioSource>("Electric").isPlaying);
        Assert.Single(Engine.Lines, "Sound: Sounds/GamePlay/cotDien");

        // The hero is put back at 160 because he has run on during the test, and his health is
        // reset to 400. A shot spawned 1 unit ahead at height 1 then hits at once for 35 and is
        // destroyed.
        Put("Hero", 160f, 0f);
        Health.health = 400f;
        Shot(hero.transform.position.x + 1f, 1f);
        Frame();
        Assert.Equal(365f, Health.health);
        Assert.Equal(0, Count("EnemyRocket(Clone)"));
        // Neither shot hits the hero: one is gone within 0.1 s, and the other within a further 3
        // s.
        Shot(50f, -0.5f);
        Shot(20f, 30f);
        Run(0.1f);
        Assert.Equal(1, Count("EnemyRocket(Clone)"));
        Run(3f);
        Assert.Equal(0, Count("EnemyRocket(Clone)"));

        Put("Hero", 160f, 0f);
        // RangeRocket, activated with the hero at 160, hits him within 0.6 s for 30 (365 to 335)
        // and removes itself.
        Obj("RangeRocket").SetActive(true);
        Run(0.6f);
        Assert.Equal(335f, Health.health);
        Assert.Equal(0, Count("RangeRocket"));
    }

    [Fact]
    public void TheShieldBlocksEveryHit()
    {
        // On map 3 with the shield up, the hero is walked over Enemy1, both traps and
        // RangeRocket's spot, and a shot is fired at him. Health stays at 400 and the shot is
        // destroyed. RangeRocket is still there, unlike in the unshielded run above.
        StartLevel(4, 3);
        Hero.activeShield();
        Obj("Hero/Shield").GetComponent<BoxCollider2D>().enabled = true;
        Obj("RangeRocket").SetActive(true);
        Put("Hero", 78f, 0f);
        Run(0.1f);
        Put("Hero", 138f, 0f);
        Run(0.1f);
        Put("Hero", 149f, 0f);
        Run(0.1f);
        Put("Hero", 160f, 0f);
        var shot = Shot(161f, 1f);
        Run(0.6f);
        Assert.Equal(400f, Health.health);
        // The == here is the engine's overload, which is true for a destroyed object even though
        // the reference is kept.
        Assert.True(shot == null);
        Assert.Equal(1, Count("RangeRocket"));
    }

    [Fact]
    public void ABossTrailsAttacksAndWinsTheLevelWhenItDies()
    {
        StartLevel(4);
        // Activating Boss1 switches _MapController to Music/Boss and spawns a BossBar with
        // typeBoss 1. Within 1 s the boss is left of x 280 at height 3. By 5.5 s its Run flag is
        // set, and FireLaze launches a rocket moving left.
        Obj("Boss1").SetActive(true);
        Frame();
        Assert.Equal("Music/Boss", Get<AudioSource>("_MapController").clip.name);
        Assert.True(Get<AudioSource>("_MapController").isPlaying);
        Assert.Equal(1, Get<DrawGuiBoss>("BossBar(Clone)/BossPortrait").typeBoss);
        Run(1f);
        Assert.True(Obj("Boss1").transform.position.x < 280f);
        Assert.Equal(3f, Obj("Boss1").transform.position.y, 2);
        Run(4.5f);
        Assert.True(Get<Animator>("Boss1").GetBool("Run"));
        Obj("Boss1").SendMessage("FireLaze");
        Assert.True(Get<Rigidbody2D>("EnemyRocket(Clone)").velocity.x < 0f);

        // A health of 250 shows as 50 on the bar, which puts the bar's full value at 500 health.
        Get<BossesHealth>("Boss1").health = 250f;
        Frame();
        Assert.Equal(50, Get<EnergyBar>("BossBar(Clone)").valueCurrent);
        // While isGameOver is set the bar is hidden. The flag is cleared again before the kill.
        GameController.isGameOver = true;
        Frame();
        Assert.False(Obj("BossBar(Clone)").activeSelf);
        GameController.isGameOver = false;
        // A health of 0.5, below 1, counts as dead: DialogComplete opens, quest slot 26 is set and
        // zone becomes 2. One frame later the boss and its bar are removed.
        Get<BossesHealth>("Boss1").health = 0.5f;
        Frame();
        Assert.True(GameController.isWin);
        Assert.True(Obj("DialogComplete").activeSelf);
        Assert.True(QuestController.arrQuest[26]);
        Assert.Equal(2, SaveVariables.zone);
        Frame();
        Assert.Equal(0, Count("Boss1") + Count("BossBar(Clone)"));
    }

    [Fact]
    public void ABossQuestCompletesOnce()
    {
        // Quest28 is already stored as 1, so killing Boss2 on map 1 still wins and sets zone to 3
        // but shows no QuestNotice.
        PlayerPrefs.SetInt("Quest28", 1);
        StartLevel(4, 1);
        Obj("Boss2").SetActive(true);
        Frame();
        Get<BossesHealth>("Boss2").health = 0f;
        Frame();
        Assert.False(Obj("QuestNotice").activeSelf);
        Assert.Equal(3, SaveVariables.zone);
        Assert.True(GameController.isWin);
    }

    [Fact]
    public void TheOtherBossesMoveAndFireOnTheirEvents()
    {
        StartLevel(4);
        Obj("Boss2").SetActive(true);
        Obj("Boss3").SetActive(true);
        Frame();
        // Playing Boss2's "boss2-tan cong" state changes its height within 0.5 s. FireBullet and
        // FireBulletTay together spawn three EnemyRocket clones.
        Get<Animator>("Boss2").Play("boss2-tan cong");
        float y = Obj("Boss2").transform.position.y;
        Run(0.5f);
        Assert.True(Obj("Boss2").transform.position.y != y);
        Obj("Boss2").SendMessage("FireBullet");
        Obj("Boss2").SendMessage("FireBulletTay");
        Assert.Equal(3, Count("EnemyRocket(Clone)"));
        Run(5f);
        Assert.True(Get<Animator>("Boss2").GetBool("AttackTay"));
        Assert.True(Get<Animator>("Boss3").GetBool("Attack"));

        // Boss3's animator speed is expected to be 40 over its distance to the hero, to one
        // decimal; at a distance of 20, for example, the speed is 2. Addforce pushes it right
        // faster than 90, StopMove zeroes that speed, and FireBullet adds one shot.
        float distance = Vector3.Distance(hero.transform.position, Obj("Boss3").transform.position);
        Assert.Equal(40f / distance, Get<Animator>("Boss3").speed, 1);
        Obj("Boss3").SendMessage("Addforce");
        Assert.True(Get<Rigidbody2D>("Boss3").velocity.x > 90f);
        Obj("Boss3").SendMessage("StopMove");
        Assert.Equal(0f, Get<Rigidbody2D>("Boss3").velocity.x);
        int shots = Count("EnemyRocket(Clone)");
        Obj("Boss3").SendMessage("FireBullet");
        Assert.Equal(shots + 1, Count("EnemyRocket(Clone)"));
    }

    [Fact]
    public void CoptersFindATargetAheadAndFire()
    {
        // With timeCopter1 at 1, Copter1 activated by ActiveMe finds a target and sets isFire in
        // the first frame. It fires 3 or 4 rockets in 0.9 s and is inactive 1 s later, having
        // fired at most one more.
        VariableSetting.timeCopter1 = 1;
        StartLevel(4);
        Put("Hero", 50f, 0f);
        Put("Copter1", 30f, 14f);
        Put("Copter2", 30f, 17f);
        Obj("Copter1").SendMessage("ActiveMe");
        Frame();
        Assert.NotNull(CopterController.enemyClosest);
        Assert.True(RocketCreater.isFire);
        Run(0.9f);
        int fired = Count("CopterRocket(Clone)");
        Assert.InRange(fired, 3, 4);
        Run(1f);
        Assert.False(Get<CoppterController>("Copter1").isActive);
        Assert.InRange(Count("CopterRocket(Clone)"), fired, fired + 1);

        // The box, later in scene order, is behind the hero: the nearest target ahead stays.
        Put("Copter1", 30f, 14f);
        Put("Copter2", 30f, 17f);
        Put("Hero", 70f, 0f);
        Frame();
        // CopterController and CoppterController each hold their own static enemyClosest, so both
        // are checked against Enemy1.
        Assert.Equal(Obj("Enemy1"), CopterController.enemyClosest);
        Assert.Equal(Obj("Enemy1"), CoppterController.enemyClosest);
    }

    [Fact]
    public void TheHeroFiresOnlyAtTargetsInRangeAhead()
    {
        StartLevel(4);
        // The copters are turned off so that only the hero's own check decides. Enemy1, which the
        // hero meets near x 78, counts as in range from x 60, too far from x 40, and behind him at
        // x 90.
        Obj("Copter1").SetActive(false);
        Obj("Copter2").SetActive(false);
        foreach (var (x, fires) in new[] { (60f, true), (40f, false), (90f, false) })
        {
            // enemyClosest is set anew on each pass, since every frame may change it.
            CopterController.enemyClosest = Obj("Enemy1");
            Put("Hero", x, 0f);
            Frame();
            Assert.Equal(fires, RocketCreater.isFire);
        }
    }
}

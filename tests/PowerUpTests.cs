/*
 * Loads level 4 with PlayerPrefs and static power flags set first, starts power-ups through the
 * hero's CharacterControllerX, and checks when each one ends by advancing game time. Power-ups
 * started during the run end on their own. The start powers set on PropsStarPlayer keep their
 * effect for the whole run.
 */
using UnityEngine;
using Xunit;

/// <summary>The hero's power-ups in the level.</summary>
public class PowerUpTests : LevelTest
{
    [Fact]
    public void PowerUpsStartAndEndOnTime()
    {
        // The shirt and magnet levels are stored before loading, and the end times checked below
        // follow from these values and timeCopter2.
        PlayerPrefs.SetInt("shirt", 1);
        PlayerPrefs.SetInt("magnet", 2);
        VariableSetting.timeCopter2 = 3;
        StartLevel(4);
        Assert.False(Get<SupportController>("_SupportController").mangetActive);
        Hero.activeShield();
        Hero.activeMagnet();
        Hero.activeDoubleDamage();
        Hero.activeCopter2();
        Hero.switchArmoSupport(3);
        Assert.True(CharacterControllerX.isActiveShield);
        Assert.True(Obj("Hero/Shield").GetComponent<Animator>().GetBool("Active"));
        Assert.Equal(150f, VariableSetting.rangeNamCham);
        Assert.True(Hero.isDoubleDamage);
        Assert.True(Get<CopterController>("Copter2").isActive);
        Assert.True(Obj("Hero/Sung3").activeSelf);
        Assert.False(Obj("Hero/Sung1").activeSelf);

        // The end times, counted from activation, are: the copter at 3 s, the gun back to Sung1 by
        // 5.1 s, double damage by 10.1 s, the shield by 12.1 s, and rangeNamCham back to 14 with
        // the magnet off by 15.1 s.
        Run(3.1f);
        Assert.False(Get<CopterController>("Copter2").isActive);
        Run(2f);
        Assert.True(Obj("Hero/Sung1").activeSelf);
        Assert.False(Obj("Hero/Sung3").activeSelf);
        Run(5f);
        Assert.False(Hero.isDoubleDamage);
        Run(2f);
        Assert.False(CharacterControllerX.isActiveShield);
        Assert.False(Obj("Hero/Shield").GetComponent<Animator>().GetBool("Active"));
        Run(3f);
        Assert.Equal(14f, VariableSetting.rangeNamCham);
        Assert.False(Get<SupportController>("_SupportController").mangetActive);
    }

    [Fact]
    public void StartPowerUpsLastTheWholeRun()
    {
        // With the magnet and damage powers on from the start, both stay on after 16 s even though
        // activeMagnet and activeDoubleDamage were also called. rangeNamCham settles at 7.
        PropsStarPlayer.isPowerMagnet = true;
        PropsStarPlayer.isPowerDamage = true;
        StartLevel(4);
        Assert.True(Hero.isDoubleDamage);
        Assert.True(Obj("Hero/Magnet").GetComponent<Animator>().GetBool("Active"));
        Hero.activeMagnet();
        Hero.activeDoubleDamage();
        Run(16f);
        Assert.True(Hero.isDoubleDamage);
        Assert.True(Get<SupportController>("_SupportController").mangetActive);
        Assert.Equal(7f, VariableSetting.rangeNamCham);
    }

    [Theory]
    [InlineData("Sung8", true)]
    [InlineData("Sung5", false)]
    public void OnlyTheEighthGunHasTheLaser(string gun, bool laser)
    {
        // isSung picks the gun the hero shows. LazeBean is active only in the Sung8 row.
        PlayerPrefs.SetString("isSung", gun);
        StartLevel(4);
        Assert.True(Obj("Hero/" + gun).activeSelf);
        Assert.Equal(laser, Obj("Hero/LazeBean").activeSelf);
    }

    [Fact]
    public void TheJetpackFliesOverTheGapAndLandsOnSafeGround()
    {
        StartLevel(4);
        // jetpackEnergy 0.2 and isStartRun make the hero take off in the first frame, with gravity
        // and his collider off, jetPack counted and quest slot 7 set.
        GameController.jetpackEnergy = 0.2f;
        Hero.isStartRun = true;
        Frame();
        Assert.True(Hero.isJetpack);
        Assert.Equal(0f, hero.rigidbody2D.gravityScale);
        Assert.False(hero.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(1, PropsStarPlayer.jetPack);
        Assert.True(QuestController.arrQuest[7]);
        Health.health = 100f;
        // The energy is 0 and the collider back within 2 s, but he stays up until 2.5 s. He lands
        // at or past x 240 with health refilled from 100 to 400 and dampTime at 0.5, and reaches y
        // 0 a second later.
        Run(2f);
        Assert.True(hero.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(0f, GameController.jetpackEnergy);
        Assert.True(Hero.isJetpack);
        Run(0.5f);
        Assert.False(Hero.isJetpack);
        Assert.True(hero.transform.position.x >= 240f);
        Assert.Equal(400f, Health.health);
        Assert.Equal(0.5f, Get<MyCameraMove>("Camera").dampTime);
        Run(1f);
        Assert.Equal(0f, hero.transform.position.y, 2);
        Assert.False(Animator.GetBool("JetPack"));
    }
}

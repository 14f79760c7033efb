/*
 * Builds the main level in one pass. Effects.Make first makes the shared prefabs, and Level.Make
 * adds the common objects and returns the hero. The rest places ground, pickups, enemies, traps,
 * an inactive shot, three inactive bosses, two copters and the finish along x, passing the same
 * Effects instance to every helper that needs a prefab. The copters are made before the hero's
 * CharacterControllerX is handed them at the end.
 */
using UnityEngine;
using static Build;

/// <summary>
/// The "GamePlay" scene, one level: ground with a gap, coins, fuel, a breakable box, enemies, a
/// fuel tank, traps, an enemy's shot, three bosses (waiting, inactive, for their part of the
/// level), two copters and the finish. The hero, the camera, the controls and the dialogs are
/// shared with the tutorial (see Level).
/// </summary>
public static class GamePlayScene
{
    public static void Make()
    {
        Obj("StartGameController").Add<StartGameController>();
        var fx = Effects.Make();
        var hero = Level.Make(false, fx);
        // Two strips leave a hole between x 200 and 240: Ground1 covers -20 to 200, and Ground2
        // covers 240 to 600.
        Ground("Ground1", -20f, 200f);
        Ground("Ground2", 240f, 600f);
        for (int i = 0; i < 3; i++) Obj("Coin", null, 30f + 2f * i, 0.5f).Box(1f, 1f, trigger: true).Add<Coin>(c => c.effect = fx.small);
        Obj("Fuel", null, 40f, 0.5f).Box(1f, 1f, trigger: true).Add<Fuel>(f => f.effect = fx.small);
        BreakableBox(Obj("Box", null, 60f, 0f), 2f, 1f);
        Enemy(Obj("Enemy1", null, 80f, 0f), 1, 1.5f, 3f, fx);
        Enemy(Obj("Enemy2", null, 100f, 0f), 2, 1.5f, 3f, fx);
        Enemy(Obj("Enemy3", null, 120f, 0f), 3, 1.5f, 3f, fx);
        Obj("FuelTank", null, 104f, 0f).Add<FuelTankController>(t => { t.health = 100f; t.range = 20f; });
        Obj("Spikes", null, 140f, 0f).Box(2f, 1f, 0f, 0.5f, true).Add<TrapSpykes>();
        Obj("Electric", null, 150f, 0f).Box(1f, 4f, 0f, 2f, true).Add<TrapElectric>();
        var shot = Off("RangeRocket", null, 175f, 1f);
        shot.Box(1f, 0.5f, trigger: true).Add<RocketEnemyRange>(r => { r.moveSpeed = -10f; r._damage = 30; });

        // One bar prefab serves all three bosses; Boss hands it to each BossesHealth as
        // heathBossIns.
        var bar = Prefab("BossBar", b => { b.Add<EnergyBar>(); Obj("BossPortrait", b).Add<DrawGuiBoss>(); });
        var boss1 = Boss("Boss1", 1, 300f, 3f, bar, fx);
        boss1.Add<BossController>(c => { c.dausung = Obj("Muzzle", boss1, 298f, 3f).transform; c.center = boss1.transform; c.rocketLaze = fx.rocket; c.SpeedDan = 500f; });
        var blast = Off("Blast", boss1, 300f, 0f);
        blast.tag = "Boss1Explosion";
        // The blast's trigger is 6 wide and 4 high with its middle 2 up, so it covers x 297 to 303
        // and y 0 to 4.
        blast.Box(6f, 4f, 0f, 2f, true);
        var boss2 = Boss("Boss2", 2, 320f, 3f, bar, fx);
        boss2.Add<Boss2Controller>(c =>
        {
            c.distance = 15; c._dauSung = Obj("Muzzle", boss2, 318f, 3f).transform;
            // The chained assignment gives all three bullet fields the same rocket prefab.
            c.bullet = c.bulletTay = c.bulletTay2 = fx.rocket;
            c.posFireTay1 = Obj("Hand1", boss2, 319f, 2f).transform; c.posFireTay2 = Obj("Hand2", boss2, 321f, 2f).transform;
            c.speedBullet = c.speedBulletTay = 500;
        });
        var boss3 = Boss("Boss3", 3, 340f, 0f, bar, fx);
        boss3.Add<Rigidbody2D>();
        // Only this boss gets a body and a solid collider. The 4 by 4 box centred 2 up puts its
        // bottom at y 0, which is the top of the ground.
        boss3.Box(4f, 4f, 0f, 2f);
        boss3.Add<Boss3Controller>(c => { c._dauSung = Obj("Muzzle", boss3, 338f, 2f).transform; c.bullet = fx.rocket; c.speedBullet = 500; });

        var copter1 = Obj("Copter1", null, -50f, 14f);
        var body = Obj("CopterBody", copter1, -50f, 14f);
        body.Add<Animator>();
        copter1.Add<CoppterController>(c =>
        {
            c.rocketCoppter = fx.copterRocket; c.speedDan = 800f; c.coppter = body;
            // The muzzle sits 1.5 right of and 0.5 below the copter at (-50, 14), and the Look
            // point sits 5 to its right.
            c.dausung = Obj("Muzzle", copter1, -48.5f, 13.5f).transform; c.center = copter1.transform;
            c.lookCoppter = Obj("Look", copter1, -45f, 14f).transform;
        });
        Obj("Copter2", null, -25f, 17f).Add<CopterController>();
        Obj("Finish", null, 580f, 0f, "Finish").Box(2f, 20f, 0f, 10f, true);
        hero.GetComponent<CharacterControllerX>().copter1 = copter1;
        hero.GetComponent<CharacterControllerX>().copter2 = GameObject.Find("Copter2");
    }

    public static GameObject Ground(string name, float from, float to)
    {
        // The object stands at from, and the box, 2 high with its middle 1 down, spans from to to
        // with its top at y 0. For Ground2, width 360 and centre 180 give x 240 to 600.
        return Obj(name, null, from, 0f, "Ground", "Ground").Box(to - from, 2f, (to - from) / 2f, -1f);
    }

    /// <summary>A box whose solid part, childBox, holds the BoxController on its first child.</summary>
    public static GameObject BreakableBox(GameObject root, float width, float centerY)
    {
        var at = root.transform.position;
        // The solid part is tagged and layered Box. In the level, width 2 and centerY 1 at x 60
        // give a box over x 59 to 61 and y 0 to 2.
        var solid = Obj("childBox", root, at.x, at.y, "Box", "Box").Box(width, 2f, 0f, centerY);
        Obj("BoxHealth", solid, at.x, at.y).Add<BoxController>();
        return root;
    }

    /// <summary>An enemy of the given type whose trigger box has its middle centerY above the object.</summary>
    public static GameObject Enemy(GameObject enemy, int type, float centerY, float height, Effects fx)
    {
        enemy.tag = "Enemy";
        enemy.Box(2f, height, 0f, centerY, true);
        var at = enemy.transform.position;
        enemy.Add<EnemiesHealth>(e =>
        {
            // Center marks the trigger's middle. Enemy1 at (80, 0) with centerY 1.5 and height 3
            // has a box over y 0 to 3 and its Center at (80, 1.5).
            e.type = type; e.effectDestroy = fx.explosion; e.center = Obj("Center", enemy, at.x, at.y + centerY).transform;
            e.coin = fx.coin; e.gem = fx.gem; e.fuel = fx.fuel;
        });
        return enemy;
    }

    static GameObject Boss(string name, int type, float x, float y, GameObject bar, Effects fx)
    {
        var boss = Off(name, null, x, y);
        boss.tag = "BossObs";
        boss.Add<SpriteRenderer>();
        // Types 1 and 2 pick their own states; any other type plays the boss3 idle state.
        boss.Add<Animator>(a => a.Play(type == 1 ? "Boss1-fly" : type == 2 ? "boss2-bay" : "boss3-idle"));
        boss.Add<BossesHealth>(h =>
        {
            h.health = 500f; h.type = type; h.center = boss.transform; h.heathBossIns = bar;
            h.effectDestroy = fx.explosion; h.effectPos = boss.transform;
        });
        return boss;
    }
}

/// <summary>The effects, shots and loot that the scripts Instantiate.</summary>
public class Effects
{
    public GameObject small, explosion, dust, fire, hurt, coin, gem, fuel, rocket, copterRocket;

    public static Effects Make()
    {
        var fx = new Effects();
        fx.small = Prefab("PickupEffect", p => p.Add<DestroyGameOb>());
        fx.explosion = Prefab("Explosion", p => p.Add<DestroyGameOb>());
        fx.hurt = Prefab("HurtEffect", p => p.Add<DestroyGameOb>());
        fx.dust = Prefab("Dust", p => { p.Add<ParticleSystem>(); p.Add<Renderer>(); p.Add<SortLayerParticle>(s => { s.layerName = "Effects"; s._layerIndex = 3; }); p.Add<DestroyGameOb>(); });
        fx.fire = Prefab("Fire", p => { p.Add<ParticleRenderer>(); p.Add<SortLayerParticleRender>(s => { s.layerName = "Effects"; s._layerIndex = 4; }); p.Add<DestroyGameOb>(); });
        // Every loot prefab gets a body, a solid 0.5 box and a 1 by 1 trigger, then its own script
        // from make; LootGem adds nothing more.
        GameObject Loot(string name, System.Action<GameObject> make)
        {
            return Prefab(name, p => { p.Add<Rigidbody2D>(); p.Box(0.5f, 0.5f); p.Box(1f, 1f, trigger: true); make(p); });
        }
        // fx.small is read when the prefab is built, inside this call, so it must already be set
        // above. Moving these lines before it would leave the pickup effect null.
        fx.coin = Loot("LootCoin", p => p.Add<Coin>(c => c.effect = fx.small));
        fx.gem = Loot("LootGem", p => { });
        fx.fuel = Loot("LootFuel", p => p.Add<Fuel>(f => f.effect = fx.small));
        fx.rocket = Prefab("EnemyRocket", p => { p.Add<Rigidbody2D>(r => r.gravityScale = 0f); p.Box(1f, 0.5f, trigger: true); p.Add<Rocket1>(r => r._damage = 40); });
        fx.copterRocket = Prefab("CopterRocket", p => { p.Add<Rigidbody2D>(r => r.gravityScale = 0f); p.Box(1f, 0.5f, trigger: true); p.Add<DestroyGameOb>(); });
        return fx;
    }
}

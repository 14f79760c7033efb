/*
 * Builds what the gameplay and tutorial scenes share and returns the hero. The controllers,
 * camera, backgrounds, controls and dialogs are made first, so the CharacterControllerX added last
 * can be handed references to nearly all of them. The tutorial flag sets isTutorial and decides
 * whether the tutorial panels and completion text exist. fx supplies the hurt, dust and fire
 * prefabs.
 */
using System.Linq;
using UnityEngine;
using static Build;

/// <summary>
/// What the running scenes share: the level's controllers, the camera with its fall trigger and
/// revive point, the background layers, the controls, the dialogs and the hero with everything
/// the hero's scripts are handed.
/// </summary>
public static class Level
{
    public static GameObject Make(bool tutorial, Effects fx)
    {
        Obj("PointController1").Add<PointController1>();
        Obj("SaveVariables").Add<SaveVariables>();
        // The completion dialog is made inactive before GameController, so the setter can hand it
        // over.
        var complete = Off("DialogComplete");
        Obj("_GameController").Add<GameController>(g => g.dialogComplete = complete);
        Obj("_SupportController").Add<SupportController>();
        ShopScene.Quests();
        var map = Obj("_MapController");
        map.Add<MapController>(m => { m.musicMap = Clip("Music/Map"); m.musicBoss = Clip("Music/Boss"); });
        map.Add<SoundPlayManager>();
        Obj("HealthBar").Add<EnergyBar>();
        var skull = Obj("Skull");
        skull.Add<EnergyBar>();
        skull.Add<TimeBarController>();

        var camera = Obj("Camera", null, 0f, 5f, "MainCamera");
        // An orthographic size of 10 at 16:9 shows 20 units high and about 35.6 wide, so from the
        // camera at y 5 the view spans y -5 to 15.
        camera.Add<Camera>(c => { c.orthographicSize = 10f; c.aspect = 16f / 9f; });
        camera.Add<Rigidbody2D>(r => r.gravityScale = 0f);
        camera.Add<MyCameraMove>(c => c.MapController = map);
        // As children of the camera, the 60 wide trigger at y -20 and the revive point move with
        // it. The trigger shares the MainCamera tag.
        Obj("FallTrigger", camera, 0f, -20f, "MainCamera").Box(60f, 4f, trigger: true);
        var revive = Obj("PosHoiSinh", camera, 25f, 10f);

        var backgrounds = new[] { Obj("Background1", null, 0f, 10f), Obj("Background2", null, 0f, 20f) };
        foreach (var layer in backgrounds) layer.Add<ParallaxController>();
        // Both layers get a ParallaxController and both go to the hero as maps, but only the first
        // gets a mesh renderer on the Background sort layer.
        backgrounds[0].Add<MeshRenderer>();
        backgrounds[0].Add<SortLayerMesh>(s => { s.layerName = "Background"; s.layerSort = 1; });

        var controls = Obj("Controls").Add<ScreenTouchX>();
        var left = Sprite("BtnLeft", controls.gameObject);
        var right = Sprite("BtnRight", controls.gameObject);
        left.gameObject.Tappable();
        right.gameObject.Tappable();

        var gameOver = Off("DialogGameOver");
        var saveMe = Off("DialogSaveMe");
        var clock = Obj("Clock", saveMe);
        clock.Add<EnergyBar>();
        clock.Add<AudioSource>();
        clock.Add<ClockSaveMe>(c => { c.SaveMe = saveMe; c.GameOver = gameOver; });
        // Closing SaveMe opens GameOver; the clock holds the same pair of dialogs.
        Obj("BtnClose", saveMe).Tappable().Add<CloseSaveMe>(c => { c.dialogClose = saveMe; c.dialogOpen = gameOver; });
        var win = Off("DialogWin");

        var hero = Obj("Hero", null, 0f, 0f, "Player", "Player");
        hero.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
        hero.Add<Animator>(a => a.Play("hun-run1"));
        hero.Add<Rigidbody2D>();
        // The hero is scaled to 0.7, and its 2 by 2.5 box is offset 1.22 right and 1.25 up.
        hero.Box(2f, 2.5f, 1.22f, 1.25f);
        hero.Add<AudioSource>();
        var head = Obj("HunHead", hero, 0f, 2f);
        head.Add<Animator>(a => a.Play("HunHeadIdle"));
        head.Add<SpriteRenderer>();
        hero.Add<HealthPlayer>(h =>
        {
            h.healthMax = 400f; h.hurtOb = fx.hurt; h.posHurt = Obj("PosHurt", hero, 1f, 2f).transform;
            h.hunHead = head; h.arrHead = new Sprite { name = "HunHead" };
        });
        GameObject Animated(string name) { var go = Obj(name, hero); go.Add<Animator>(); return go; }
        var shield = Animated("Shield");
        shield.tag = "Shield";
        shield.Box(3f, 3f, 0.85f, 0.9f, true);
        // The shield's trigger starts disabled, so it touches nothing until a script enables it.
        shield.GetComponent<BoxCollider2D>().enabled = false;
        var runSound = Obj("RunSound", hero).Add<AudioSource>();
        var text = tutorial ? Label("TextComplete", null, false).gameObject : null;
        hero.Add<CharacterControllerX>(c =>
        {
            c.isTutorial = tutorial;
            c.eRocket = Animated("ERocket");
            c.shadow = Obj("Shadow", hero);
            c.particleKhoi = fx.dust; c.particleLua = fx.fire;
            c.speedTruot = 40f; c.speedRun = 20f; c.speed = 20f;
            c.truot = Off("SlideEffect", hero);
            c.jump = 600f; c.jumpDouble = 400f; c.superFall = 2000f;
            c.groudCheck = Obj("GroundCheck", hero, 0f, -0.1f).transform;
            // Makes ten animated children, Sung1 to Sung10, named like the shop's Weapons list.
            c.arrSung = Enumerable.Range(1, 10).Select(i => Animated("Sung" + i)).ToArray();
            c.maps = backgrounds;
            c.namCham = Animated("Magnet");
            c.Shield = shield;
            c.dialogGameOver = gameOver; c.dialogSaveMe = saveMe; c.winDialog = win;
            c.posHoiSinh = revive.transform;
            c.Gun = Obj("Gun", hero);
            c.clock = clock;
            c.LazeBean = Off("LazeBean", hero);
            c.arrClips = Enumerable.Range(1, 6).Select(i => Clip("Sounds/GamePlay/Player/clip" + i)).ToArray();
            c.touch = controls;
            c.audioPlayer = runSound; c.clipRun = Clip("Sounds/GamePlay/Player/run");
            // Outside the tutorial the completion text is null, but panelsTut is never null,
            // because it gets an empty array.
            c.panelsTut = tutorial ? Enumerable.Range(1, 6).Select(i => Off("PanelTut" + i)).ToArray() : new GameObject[0];
            c.textCompleteTut = text;
            c.leftControl = left; c.rightControl = right;
        });
        return hero;
    }
}

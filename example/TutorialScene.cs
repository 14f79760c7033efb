using UnityEngine;
using static Build;

/// <summary>
/// The "Tutorial" scene: the hero in tutorial mode on a short start road with the first trap.
/// Each road piece's InsMapTutorial trigger, reached by the camera's trigger, places the next road
/// and the next step's obstacle; each obstacle carries the panelTut trigger of its step.
/// </summary>
public static class TutorialScene
{
    public static void Make()
    {
        // Made first, so that the hero's scripts start after it has set the tutorial mode.
        var tutorial = Obj("TutorialController").Add<TutorialController>();
        var fx = Effects.Make();
        var hero = Level.Make(true, fx).GetComponent<CharacterControllerX>();
        tutorial.touchX = hero.touch;
        tutorial.UItext = Label("TutorialText", null);
        tutorial.GameOver = hero.dialogGameOver;
        Obj("BlockDemo").Add<BlockDemoCollider>();

        GameObject WithPanel(GameObject root, int step)
        {
            var at = root.transform.position;
            Obj("panelTut" + step, root, at.x - 15f, at.y).Box(1f, 10f, 0f, 5f - at.y, true);
            return root;
        }
        var trap = Prefab("Trap", p => WithPanel(p, 1).Box(2f, 1f, 0f, 3.5f, true).Add<TrapSpykes>());
        var quaiDoi = Prefab("QuaiDoi", p => { p.transform.position = new Vector3(0f, -1f, 0f); GamePlayScene.Enemy(WithPanel(p, 3), 1, 4f, 2f, fx); });
        var quaiNgu = Prefab("QuaiNgu", p => { p.transform.position = new Vector3(0f, -1f, 0f); GamePlayScene.Enemy(WithPanel(p, 5), 2, 2.5f, 3f, fx); });
        var box = Prefab("BoxTut", p => { p.transform.position = new Vector3(0f, -1f, 0f); GamePlayScene.BreakableBox(WithPanel(p, 4), 6f, 2f); });
        var coins = Prefab("CoinTut", p =>
        {
            p.transform.position = new Vector3(0f, -1f, 0f);
            WithPanel(p, 6).Add<CoinTut>();
            // In the arc of the jump that the panel asks for.
            for (int i = 0; i < 5; i++) Obj("Coin", p, 2f * i, 7f).Box(1f, 1f, trigger: true).Add<Coin>(c => c.effect = fx.small);
        });

        InsMapTutorial Trigger(GameObject road, float x, bool isStart)
        {
            return Obj("InsMap", road, x, 0f).Box(4f, 60f, trigger: true).Add<InsMapTutorial>(m =>
            {
                m.isStart = isStart; m.parent = road;
                m.box = box; m.trap = trap; m.quaiDoi = quaiDoi; m.quaiNgu = quaiNgu; m.coinTut = coins;
            });
        }
        var roadPrefab = Prefab("Road", r =>
        {
            r.tag = "Ground";
            r.layer = LayerMask.NameToLayer("Ground");
            r.Box(300f, 2f, 150f, -1f);
            Trigger(r, 250f, false).road = r;
            Obj("panelTut2", r, 292f, 0f).Box(1f, 10f, 0f, 5f, true);
        });
        var start = GamePlayScene.Ground("StartRoad", -20f, 60f);
        Trigger(start, 58f, true).road = roadPrefab;
        Object.Instantiate(trap, new Vector3(30f, -3f, 0f), Quaternion.identity);
    }
}

/*
 * Drives a built gameplay scene through simulated time to check the round flow. The constructor
 * builds the scene and runs 0.05 s so objects wake and the first frame runs. Tests then click
 * buttons through onClick or call controller and tile methods directly, and advance EngineLoop by
 * chosen amounts so that checks fall just before and just after timed events. Results are read
 * from scene objects, the controller's lists, played audio clips, GameData coins and SceneManager
 * loads.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GamePlayTests : EngineTest
{
    private readonly GamePlayScene scene;
    private GamePlayController Controller => scene.Controller;

    public GamePlayTests()
    {
        scene = GamePlayScene.Build();
        EngineLoop.Run(0.05f);
    }

    [Fact]
    public void TapToPlaySetsUpTheRound()
    {
        scene.TapToPlay.onClick.Invoke();

        Assert.False(scene.ContentTop.activeSelf);
        Assert.True(scene.JoyStickPanel.activeSelf);
        // A tile counts as a target when CheckNot0 is positive; a round needs 1 to 6 targets, each
        // holding 1 or 2, and ListTarget must list their markers in tile order.
        var targets = scene.Tiles.Where(t => t.CheckNot0() > 0).ToList();
        Assert.InRange(targets.Count, 1, 6);
        Assert.Equal(targets.Select(t => t.tr), Controller.ListTarget);
        foreach (var tile in targets)
        {
            Assert.InRange(tile.CheckNot0(), 1, 2);
            Assert.NotNull(tile.tr.GetComponent<TargetAI>());
            // Each marker hangs under its tile's Type object, whose renderer turns red.
            Assert.Same(tile.Type, tile.tr.parent);
            Assert.Equal(Color.red, tile.Type.GetComponent<SpriteRenderer>().color);
        }
        // Every other tile keeps a white Type renderer, so the white count must equal all tiles
        // minus the targets.
        Assert.Equal(scene.Tiles.Count - targets.Count, scene.Tiles.Count(t => t.Type.GetComponent<SpriteRenderer>().color.Equals(Color.white)));
        Assert.True(scene.Tiles[0].Type.rotation == Quaternion.Euler(-180, 0, 180));
        Assert.Contains(scene.Billboard.spriteRenderer.sprite, Controller._listSprite);
    }

    [Fact]
    public void CountdownShowsNumbersThenTilesFall()
    {
        float clicked = Time.time;
        scene.TapToPlay.onClick.Invoke();
        var shown = new List<string>();
        // Steps of 0.05 s run until any tile stops being kinematic, capped at 110 steps (5.5 s); a
        // sprite name is recorded only when it differs from the last, so each number appears once.
        for (int i = 0; i < 110 && scene.Tiles.All(t => t.rigidBody.isKinematic); i++)
        {
            EngineLoop.Run(0.05f);
            if (scene.CountDownNumber.sprite != null && shown.LastOrDefault() != scene.CountDownNumber.sprite.name)
                shown.Add(scene.CountDownNumber.sprite.name);
        }
        Assert.Equal(new[] { "number 5", "number 4", "number 3", "number 2", "number 1" }, shown);
        Assert.Equal(new[] { "clip 5", "clip 4", "clip 3", "clip 2", "clip 1" }, scene.Audio.played.Select(c => c.name));
        // The first fall must come between 5.3 and 5.5 s after the click, once all five numbers
        // and their clips have played.
        Assert.InRange(Time.time - clicked, 5.3f, 5.5f);

        // Fallen tiles are read by index: tile 12 always drops, exactly one of 0–2, of 3–6 and of
        // 7–10, one or two of 11–14 (12 among them), and never 15.
        var fallen = scene.Tiles.Where(t => !t.rigidBody.isKinematic).Select(t => scene.Tiles.IndexOf(t)).ToList();
        Assert.Contains(12, fallen);
        Assert.Single(fallen, i => i <= 2);
        Assert.Single(fallen, i => i >= 3 && i <= 6);
        Assert.Single(fallen, i => i >= 7 && i <= 10);
        Assert.InRange(fallen.Count(i => i >= 11 && i <= 14), 1, 2);
        Assert.DoesNotContain(15, fallen);
        var tile = scene.Tiles[12];
        Assert.True(tile.collider.isTrigger);

        // 0.8 s later the tile must have dropped more than one unit and carry the target tag, with
        // the round still not started; it starts within the next 0.2 s.
        float y = tile.transform.position.y;
        EngineLoop.Run(0.8f);
        Assert.True(tile.transform.position.y < y - 1);
        Assert.Equal(GameData.NAMETAG_TARGET, tile.tag);
        Assert.False(Controller.isStart);
        EngineLoop.Run(0.2f);
        Assert.True(Controller.isStart);
    }

    [Fact]
    public void FallenTileIsTaggedOneFixedStepLater()
    {
        // FallingTileMap keeps the "Ground" tag until the next fixed step and only then changes it
        // to NAMETAG_TARGET.
        scene.Tiles[5].FallingTileMap();
        Assert.Equal("Ground", scene.Tiles[5].tag);
        EngineLoop.Run(Time.fixedDeltaTime);
        Assert.Equal(GameData.NAMETAG_TARGET, scene.Tiles[5].tag);
    }

    [Fact]
    public void WinPaysCoinsThenShowsTheLevelCompletePanel()
    {
        // On level 1, the fireworks and clip 6 come at once, the panel only between 1.1 and 1.2 s,
        // and 2 coins are paid.
        ManagerData.Level = 1;
        Controller.ListTarget.Clear();
        Controller.CheckWin();
        Assert.True(scene.FireWorkWin.activeSelf);
        Assert.Equal("clip 6", scene.Audio.played.Last().name);
        EngineLoop.Run(1.1f);
        Assert.False(scene.LevelComplete.activeSelf);
        EngineLoop.Run(0.1f);
        Assert.True(scene.LevelComplete.activeSelf);
        Assert.Equal(2, GameData.Coin());

        // Coins add up: a level 4 win pays 1 more, for 3 in all.
        ManagerData.Level = 4;
        Controller.CheckWin();
        EngineLoop.Run(1.2f);
        Assert.Equal(3, GameData.Coin());
    }

    [Fact]
    public void WinOnTheLastLevelLoadsTheGamePlaySceneAgain()
    {
        var loaded = new List<int>();
        SceneManager.sceneLoaded += (s, mode) => loaded.Add(s.buildIndex);
        // On the last level a win reloads the GamePlay scene between 2.9 and 3.1 s, shows no panel
        // and pays no coins.
        Controller.isLastLevel = true;
        Controller.ListTarget.Clear();
        Controller.CheckWin();
        EngineLoop.Run(2.9f);
        Assert.Empty(loaded);
        EngineLoop.Run(0.2f);
        Assert.Equal(new[] { SceneController.GamePlayScene }, loaded);
        Assert.False(scene.LevelComplete.activeSelf);
        Assert.Equal(0, GameData.Coin());
    }

    [Fact]
    public void CheckWinWithATargetLeftOrNoWayPointsDoesNothing()
    {
        // Targets remain after tapping play, so the first CheckWin must do nothing; the second has
        // no targets but an empty ListWayPoints and must also do nothing. The 1.5 s wait passes
        // the panel delay seen in the win test.
        scene.TapToPlay.onClick.Invoke();
        Controller.CheckWin();
        Controller.ListTarget.Clear();
        Controller.ListWayPoints = new List<Transform>();
        Controller.CheckWin();
        EngineLoop.Run(1.5f);
        Assert.False(scene.FireWorkWin.activeSelf);
        Assert.False(scene.LevelComplete.activeSelf);
        Assert.Equal(0, GameData.Coin());
    }

    [Fact]
    public void LoseShowsTheLevelFailedPanelTwoSecondsLater()
    {
        // The failed panel is still hidden at 1.9 s and shown by 2.1 s.
        Controller.ShowLevelFailedPanel();
        EngineLoop.Run(1.9f);
        Assert.False(scene.LevelFailed.activeSelf);
        EngineLoop.Run(0.2f);
        Assert.True(scene.LevelFailed.activeSelf);
    }

    [Fact]
    public void TutorialRoundDropsTileSixThenSetsUpTargets()
    {
        // The tutorial drops only tile 6 at once and builds no targets yet; after 1.05 s
        // ListTarget is filled and every tile has a Type.
        Controller.StartConfigMapTutorial();
        Assert.Equal(new[] { 6 }, scene.Tiles.Where(t => !t.rigidBody.isKinematic).Select(t => scene.Tiles.IndexOf(t)));
        Assert.Empty(Controller.ListTarget);
        EngineLoop.Run(1.05f);
        Assert.NotEmpty(Controller.ListTarget);
        Assert.All(scene.Tiles, t => Assert.NotNull(t.Type));
    }

    [Fact]
    public void PlayerEnteringTheTriggerRunsTheTutorialOnce()
    {
        // The player is tagged "Player", and its CharacterController is passed through SendMessage
        // as the collider that enters.
        var player = new GameObject("Player") { tag = "Player" }.AddComponent<CharacterController>();
        var trigger = scene.TutorialTrigger.gameObject;
        trigger.SendMessage("OnTriggerEnter", player);
        Assert.True(scene.TutorialStep1.activeSelf);
        Assert.False(scene.TutorialStep2.activeSelf);
        // Step 2 and the arrow appear about 1 s after entry, and the arrow hides again one second
        // later.
        EngineLoop.Run(1.05f);
        Assert.True(scene.TutorialStep2.activeSelf);
        Assert.True(scene.Arrow.activeSelf);
        EngineLoop.Run(1f);
        Assert.False(scene.Arrow.activeSelf);

        // With step 1 hidden by hand, a second entry must not show it again, so the trigger acts
        // only once.
        scene.TutorialStep1.SetActive(false);
        trigger.SendMessage("OnTriggerEnter", player);
        Assert.False(scene.TutorialStep1.activeSelf);
    }

    [Fact]
    public void TutorialArrowBobsByItsHeight()
    {
        // The bob started at the first frame, 0.05 s ago, from the arrow's place at zero.
        var start = Vector3.zero;
        // At the three checks the bob has run 1.0, 2.0 and 2.5 s: the arrow is at its 0.5 top
        // after one second, back at the start after two, and half way up (0.25) half a second into
        // the next rise.
        EngineLoop.Run(0.95f);
        Assert.True(scene.Arrow.transform.localPosition == start + new Vector3(0, 0.5f, 0));
        EngineLoop.Run(1f);
        Assert.True(scene.Arrow.transform.localPosition == start);
        EngineLoop.Run(0.5f);
        Assert.True(scene.Arrow.transform.localPosition == start + new Vector3(0, 0.25f, 0));
    }

    [Fact]
    public void NewTurnBuildsAFreshLayoutAndPutsFallenTilesBack()
    {
        scene.TapToPlay.onClick.Invoke();
        int turn = Controller.CountTurn;
        // ResetNewTurn must add one to CountTurn and build a new ListTarget.
        Controller.ResetNewTurn();
        Assert.NotEmpty(Controller.ListTarget);
        Assert.Equal(turn + 1, Controller.CountTurn);

        var inside = scene.Tiles[2];
        var outside = scene.Tiles[12];
        // Tile 2's world position is kept to check that it returns exactly there; tiles 2 and 12
        // both fall for 0.5 s before the layout is rebuilt.
        var place = inside.transform.position;
        inside.FallingTileMap();
        outside.FallingTileMap();
        EngineLoop.Run(0.5f);
        // ConfigNewTurnTarget must put tile 2 back as a kinematic, non-trigger "Ground" tile,
        // while tile 12 keeps falling.
        scene.Level.ConfigNewTurnTarget();
        Assert.True(inside.transform.position == place);
        Assert.True(inside.rigidBody.isKinematic);
        Assert.False(inside.collider.isTrigger);
        Assert.Equal("Ground", inside.tag);
        Assert.False(outside.rigidBody.isKinematic);

        // With ListTileMap3X3 emptied by reflection, the same call puts tile 12 back as well.
        Set(scene.Level, "ListTileMap3X3", new List<TileMap>());
        scene.Level.ConfigNewTurnTarget();
        Assert.True(outside.rigidBody.isKinematic);
        Assert.Equal("Ground", outside.tag);
    }

    [Fact]
    public void SpawnPlayerInstantiatesTheAskedPrefab()
    {
        // Index 1 and "PlayerSkins" must give a clone named "Player 1(Clone)"; after one frame it
        // must stand at PlayerPosInMap3X3 and carry PlayerController and CharacterController.
        Controller.SpawnPlayer(1, "PlayerSkins");
        EngineLoop.Run(0.05f);
        var player = Get<GameObject>(Controller, "Player");
        Assert.Equal("Player 1(Clone)", player.name);
        Assert.NotNull(player.GetComponent<PlayerController>());
        Assert.True(player.transform.position == Controller.PlayerPosInMap3X3.position);
        Assert.NotNull(player.GetComponent<CharacterController>());
    }

    [Fact]
    public void GetTargetAndMinDistanceFindPointsAtAPosition()
    {
        scene.TapToPlay.onClick.Invoke();
        var probe = new GameObject("Probe").transform;
        // A probe placed exactly on the last target marker must get that marker's TargetAI back;
        // at (50, 0, 50) no target matches and GetTarget returns null.
        var marker = Controller.ListTarget.Last();
        probe.position = marker.position;
        Assert.Same(marker.GetComponent<TargetAI>(), Controller.GetTarget(probe));
        probe.position = new Vector3(50, 0, 50);
        Assert.Null(Controller.GetTarget(probe));

        var origin = new GameObject("Origin").transform;
        var offset = new GameObject("Offset").transform;
        offset.position = new Vector3(10, 0, 0);
        // Parenting without keeping the world position and then zeroing localPosition puts the
        // probe at (10, 0, 0), so MinDistance must return offset's position rather than origin's
        // (0, 0, 0).
        probe.SetParent(offset, false);
        probe.localPosition = Vector3.zero;
        Assert.True(Controller.MinDistance(new List<Transform> { origin, offset }, probe) == offset.position);
    }
}

/*
 * Exercises Level and the tile-fall path in scenes built from stubs. Each test builds its objects
 * through Add and GamePlayScene, then advances time with EngineLoop.Run and checks the results.
 * Tiles makes tile maps that each carry a child object, which gives GetPlatform something to read.
 * The fall test sends trigger messages by name, the same way the engine would.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : EngineTest
{
    /// <summary>
    /// Each tile gets its child from GamePlayScene.Make before its id is set, and ids keep their
    /// order, so (3, 3, 3) yields three maps with equal ids.
    /// </summary>
    private static TileMap[] Tiles(params int[] ids) => ids.Select(id => Add<TileMap>("Tile", t =>
    {
        GamePlayScene.Make("Type", t.transform, true);
        t.id = id;
    })).ToArray();

    [Fact]
    public void GetPlatformMapsTheSharedTileId()
    {
        var level = Add<Level>("Level");
        int Platform(params int[] ids) => level.GetPlatform(new LevelData.Platform { tileMaps = Tiles(ids) });
        // Only lists whose ids all agree map to a nonzero value: (6, 6) gives 5 and a single 4
        // gives 4. The mixed list (1, 2) and the shared but unmapped 9 both give 0.
        Assert.Equal(5, Platform(6, 6));
        Assert.Equal(3, Platform(3, 3, 3));
        Assert.Equal(4, Platform(4));
        Assert.Equal(0, Platform(1, 2));
        Assert.Equal(0, Platform(9, 9));
    }

    [Fact]
    public void IsDifferenctPlayerUsesTheCaveBModelsOnACaveBLevel()
    {
        ManagerData.Level = 2;
        Add<LevelManager>("LevelManager");
        var level = Add<Level>("Level");
        var models = Enumerable.Range(0, 3).Select(i => new GameObject("Model " + i)).ToArray();
        var resource = ScriptableObject.CreateInstance<LevelResource>();
        resource.CharacterPlayerModelsIndex = new[] { 0, 1, 2 };
        resource.CharacterEnemyModelsIndex = new[] { 5, 5, 1 };
        resource.characterPlayerModelsB = new[] { models[0], models[2] };
        resource.characterEnemyModelsB = models;
        resource.levelInfos = new List<LevelInfo> { new LevelInfo { levelName = "Level 2", IsCaveB = false } };

        // Indices 0 and 1 give the same results before and after a CaveB level info is added. The
        // final check on index 0 therefore turns only on the changed enemy index table and on
        // ManagerData.Level.
        Assert.False(level.IsDifferenctPlayer(resource, 1));
        Assert.True(level.IsDifferenctPlayer(resource, 0));

        resource.levelInfos.Add(new LevelInfo { levelName = "Cave 2", IsCaveB = true });
        Assert.False(level.IsDifferenctPlayer(resource, 1));
        Assert.True(level.IsDifferenctPlayer(resource, 0));

        ManagerData.Level = 1;
        resource.CharacterEnemyModelsIndex = new[] { 5, 0, 1 };
        Assert.False(level.IsDifferenctPlayer(resource, 0));
    }

    [Fact]
    public void HeadTurnsStepByStepTowardTheCharacterWithItsTag()
    {
        var enemy = new GameObject("Enemy") { tag = "Enemy" }.transform;
        enemy.position = new Vector3(0, 0, -10);
        var player = new GameObject("Player") { tag = "Player" }.transform;
        player.position = new Vector3(10, 0, 0);
        Add<Level>("Level", l => l.LevelData = new LevelData { characters = new[] { enemy, player } });
        var head = Add<HeadLookAt>("Head", h => h.gameObject.tag = "Player");
        // The head sits at the origin, so the goal is simply the direction to the player; the
        // differently tagged enemy is ignored.
        var goal = Quaternion.LookRotation(player.position);

        // One fixed step moves the head off identity but not onto the goal, so the turn is
        // gradual; three seconds is enough for it to land exactly on the goal.
        EngineLoop.Run(Time.fixedDeltaTime);
        Assert.True(head.transform.rotation != Quaternion.identity);
        Assert.True(head.transform.rotation != goal);
        EngineLoop.Run(3f);
        Assert.True(head.transform.rotation == goal);
    }

    [Fact]
    public void EnemyDiesOnAFallenTileAndRevivesOnLeaving()
    {
        var scene = GamePlayScene.Build();
        var tile = scene.Tiles[3];
        var enemy = Add<EnemyAIController>("Enemy", e => Set(e, "animator", e.gameObject.AddComponent<Animator>()));
        var animator = enemy.GetComponent<Animator>();

        // Entering a tile that has not fallen leaves the enemy alive.
        enemy.gameObject.SendMessage("OnTriggerEnter", tile.collider);
        Assert.False(enemy.isDie);

        tile.FallingTileMap();
        EngineLoop.Run(0.05f);
        enemy.gameObject.SendMessage("OnTriggerEnter", tile.collider);
        Assert.True(enemy.isDie);
        Assert.False(animator.enabled);

        // The animator is re-enabled by hand, showing that a second enter while already dead does
        // not turn it off again.
        animator.enabled = true;
        enemy.gameObject.SendMessage("OnTriggerEnter", tile.collider);
        Assert.True(animator.enabled);

        // Leaving the tile revives the enemy and leaves the animator on.
        enemy.gameObject.SendMessage("OnTriggerExit", tile.collider);
        Assert.False(enemy.isDie);
        Assert.True(animator.enabled);
    }
}

/*
 * Checks the developer tool panel in a scene holding GameManager, SceneController, GameController
 * and ToolTest, each added active with its fields set before Awake. The tests type a level and
 * load it, unlock every shop item, switch the shown environment and build the enemy list from
 * toggle pickers. Results are read through public fields, through reflection and from the scene
 * loads that SceneManager reports. EngineTest gives each test a fresh engine and PlayerPrefs, so
 * the saved level and the recorded loads start empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class DeveloperPanelTests : EngineTest
{
    private readonly ToolTest tool;
    private readonly List<int> loaded = new List<int>();
    private readonly UnityEngine.Events.UnityAction<Scene, LoadSceneMode> onLoaded;

    /// <summary>
    /// Each Add activates its object at once, so the three managers are already awake when ToolTest
    /// is activated; the input field is assigned in setUp, before that activation.
    /// </summary>
    public DeveloperPanelTests()
    {
        Add<GameManager>("GameManager");
        Add<SceneController>("SceneController");
        Add<GameController>("GameController");
        tool = Add<ToolTest>("ToolTest", t => t.inputLevel = Add<InputField>("InputLevel"));
        onLoaded = (scene, mode) => loaded.Add(scene.buildIndex);
        // sceneLoaded is a static event, so the handler is kept in a field and removed in Dispose;
        // left attached, it would keep adding later tests' loads to this instance's list.
        SceneManager.sceneLoaded += onLoaded;
    }

    public override void Dispose()
    {
        SceneManager.sceneLoaded -= onLoaded;
        base.Dispose();
    }

    [Fact]
    public void LoadLevelSavesTheTypedLevelAndLoadsTheGamePlayScene()
    {
        // A valid number is stored both on GameManager and through ManagerData, and the GamePlay
        // scene is loaded exactly once.
        tool.inputLevel.text = "7";
        tool.LoadLevel();
        Assert.Equal(7, GameManager.Instance.levelNow);
        Assert.Equal(7, ManagerData.Level);
        Assert.Equal(new[] { SceneController.GamePlayScene }, loaded);

        // Empty and non-numeric text must throw before anything changes: the level stays 7 and no
        // second load is recorded.
        foreach (var text in new[] { "", "abc" })
        {
            tool.inputLevel.text = text;
            Assert.Throws<FormatException>(() => tool.LoadLevel());
        }
        Assert.Equal(7, GameManager.Instance.levelNow);
        Assert.Single(loaded);
    }

    [Fact]
    public void UnlockAllShopUnlocksEveryItemOfTheShop()
    {
        var avatar = new Sprite();
        // Avt and UnlockAvt are set by reflection in setUp, before Awake; all items share one
        // avatar sprite, so the check can use reference equality.
        var items = Enumerable.Range(0, 3).Select(i => Add<ShopItem>("Item " + i, item =>
        {
            Set(item, "Avt", item.gameObject.AddComponent<Image>());
            Set(item, "UnlockAvt", avatar);
        })).ToList();
        tool.shopController = Add<ShopController>("Shop", s => s.ListShopItem = items);
        // UnlockAllShop must reach every entry of ListShopItem, leaving each unlocked with its Avt
        // image showing UnlockAvt.
        tool.UnlockAllShop();
        Assert.All(items, item =>
        {
            Assert.True(item.isUnlocked);
            Assert.Same(avatar, Get<Image>(item, "Avt").sprite);
        });
    }

    [Fact]
    public void GetEnviromentShowsOnlyTheChosenEnvironment()
    {
        var environments = Enumerable.Range(0, 4).Select(i => GamePlayScene.Make("Environment " + i, null, true)).ToList();
        tool.enviromentController = Add<EviromentController>("Environments", e => Set(e, "ListEnvironment", environments));
        // The index is zero-based: 2 picks the third of four environments, and every other one
        // must end inactive.
        tool.GetEnviroment(2);
        Assert.Equal(new[] { false, false, true, false }, environments.Select(e => e.activeSelf));
    }

    [Fact]
    public void EnemyPickersBuildTheLevelsEnemyList()
    {
        var prefabs = new[] { new GameObject("Enemy A"), new GameObject("Enemy B") };
        // Each picker gets a Toggle wired to EnemyPicked, plus its prefab, before activation; the
        // next assertions show that the list is already built once the pickers are awake.
        var pickers = prefabs.Select(prefab => Add<EnemyPicker>("Picker " + prefab.name, picker =>
        {
            var toggle = picker.gameObject.AddComponent<Toggle>();
            toggle.onValueChanged.AddListener(on => picker.EnemyPicked(toggle));
            picker.toolTest = tool;
            picker.enemyInfor = new EnemyInfor { PrefabEnemy = prefab };
        })).ToList();

        Assert.Equal(prefabs, tool.ListPrefabEnemy);
        // Indexes count from 1 in creation order, so each is one more than its prefab's place in
        // the list.
        Assert.Equal(new[] { 1, 2 }, pickers.Select(p => p.index));
        // The tool and GameController share one list instance, so a change made through a picker
        // shows in GameController as well.
        Assert.Same(tool.ListPrefabEnemy, GameController.instance.ListPrefabEnemy);

        // The stub's isOn setter raises onValueChanged only on a change, and a new toggle starts
        // off; removing the prefab here therefore requires the picker to have switched the toggle
        // on during setup.
        pickers[0].GetComponent<Toggle>().isOn = false;
        Assert.Equal(new[] { prefabs[1] }, GameController.instance.ListPrefabEnemy);
    }
}

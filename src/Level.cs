/*
 * Per-level holder of map, platform, tile and enemy references, exposed through a static instance.
 * GetPlatform turns a platform's tile ids into a platform index. IsDifferenctPlayer compares a
 * player model slot with the current level's enemy model slot in the LevelResource.
 * ConfigNewTurnTarget resets every tile of whichever grid list is filled.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using Utils = Data.Utils;
using Random = UnityEngine.Random;

public class Level : MonoBehaviour
{
    public GameConfigData GameConfigData;
    public LevelResource levelResource;
    public EviromentController enviromentController;

    public LevelData LevelData;
    [SerializeField] private GameObject Map3X3, Map4X4;
    [SerializeField] private GameObject WayPoint3X3, WayPoint4X4;

    [SerializeField]
    private System.Collections.Generic.List<TileMap> ListTileMap3X3,
        ListTileMap4X4;

    [SerializeField]
    private System.Collections.Generic.List<MeshRenderer> ListPlatform3X3, ListPlatform4X4;

    public System.Collections.Generic.List<EnemyAIController> ListEnemyAIController;

    private Material MaterialPlatform;

    public static Level instance { get; private set; }

    private void Awake()
    {
        // Each Awake replaces the instance, so the Level that awakens last is the one others
        // reach.
        instance = this;
    }

    private void Start()
    {
    }

    private void ConfigLevelData()
    {
    }

    public int GetPlatform(LevelData.Platform platform)
    {
        var id = -1;
        // With two or more tiles the shared id comes from Utils.GetSameId; otherwise the first
        // tile's id is read directly.
        if (platform.tileMaps != null && platform.tileMaps.Length > 1)
        {
            id = Utils.GetSameId(platform.tileMaps);
        }
        else
        {
            id = platform.tileMaps[0].id;
        }

        // Ids 0 to 4 map to themselves and 6 maps to 5; any other id, such as 5 or -1, yields 0.
        switch (id)
        {
            case 0:
                return 0;

            case 1:
                return 1;

            case 2:
                return 2;

            case 3:
                return 3;

            case 4:
                return 4;

            case 6:
                return 5;
            default:
                return 0;
        }
    }

    private void ConfigPlatform(System.Collections.Generic.List<MeshRenderer> ListFlatform)
    {
    }

    /// <summary>
    /// đặt enemy vào map
    /// </summary>
    public void SpawnEnemy()
    {
    }

    public void SetEnemy(GameObject enemy, int temp)
    {
    }

    /// <summary>
    /// kiểm tra xem enemy có cùng id với player hay không
    /// </summary>
    /// <param name="index">id của nhân vật trong LevelResource</param>
    public bool IsDifferenctPlayer(LevelResource levelResource, int index)
    {
        // A Cave B level whose name holds the current level number switches to the B model arrays,
        // indexed by that number; the first such match decides.
        foreach (var levelInfo in levelResource.levelInfos)
        {
            if (Utils.ExtractInt(levelInfo.levelName) == LevelManager.instance.CurrentLevelIndex && levelInfo.IsCaveB)
            {
                return levelResource.characterPlayerModelsB[index] !=
                       levelResource.characterEnemyModelsB[Utils.ExtractInt(levelInfo.levelName)];
            }
        }

        // Otherwise the player model at index is compared with the enemy model at the current
        // level index, returning true when they differ.
        return levelResource.CharacterPlayerModelsIndex[index] !=
               levelResource.CharacterEnemyModelsIndex[LevelManager.instance.CurrentLevelIndex];
    }

    public void ConfigNewTurnTarget()
    {
        // The 3x3 list wins whenever it holds any tiles; the 4x4 tiles are reset only when it is
        // empty.
        if (ListTileMap3X3.Count > 0)
        {
            foreach (var TileMap in ListTileMap3X3)
            {
                TileMap.ResetNewTurn();
            }
        }
        else
        {
            foreach (var TileMap in ListTileMap4X4)
            {
                TileMap.ResetNewTurn();
            }
        }
    }

    private void ConfigEnviroment()
    {
    }
}

/*
 * ScriptableObject grouping enemy entries, level infos, integer index arrays and prefab arrays for
 * player and enemy character models.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "LevelResources", menuName = "ScriptableObjects/Services/LevelResources", order = 1)]
public class LevelResource : ScriptableObject
{
    public List<EnemyInfor> ListEnemy;
    public List<LevelInfo> levelInfos;
    public int[] CharacterPlayerModelsIndex;
    public int[] CharacterEnemyModelsIndex;
    /// <summary>
    /// Player and enemy models of the cave-B levels.
    /// </summary>
    public GameObject[] characterPlayerModelsB;
    public GameObject[] characterEnemyModelsB;
}

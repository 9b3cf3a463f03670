using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Asset listing the enemy entries, created from the ScriptableObjects/Services menu.
/// </summary>
[CreateAssetMenu(fileName = "LevelResources", menuName = "ScriptableObjects/Services/LevelResources", order = 1)]
public class LevelResource : ScriptableObject
{
    public List<EnemyInfor> ListEnemy;
}

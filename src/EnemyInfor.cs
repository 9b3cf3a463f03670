/*
 * Serializable entry pairing an enemy prefab with an id and level check.
 */
using UnityEngine;

[System.Serializable]
public class EnemyInfor
{
    public GameObject PrefabEnemy;
    public int id;
    public int levelCheck;
}

using UnityEngine;

/// <summary>
/// Serializable element of the GameConfigData and ListLevelData arrays.
/// </summary>
[System.Serializable]
public class LevelData
{
    public int level;
    public bool isLastLevel;
    public float[] typeMapPercent;
    public int amountEnemy;
}

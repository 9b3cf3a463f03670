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
    public Transform[] characters;

    /// <summary>
    /// The tiles that make up one platform.
    /// </summary>
    [System.Serializable]
    public class Platform
    {
        public TileMap[] tileMaps;
    }
}

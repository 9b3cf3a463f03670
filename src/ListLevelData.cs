/*
 * Serializable plain class wrapping an array of LevelData entries.
 */
using UnityEngine;

[System.Serializable]
public class ListLevelData
{
    public LevelData[] LevelData;
}

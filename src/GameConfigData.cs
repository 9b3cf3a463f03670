/*
 * ScriptableObject asset, created from the asset menu, holding per-level data entries.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "GameConfigData", menuName = "ScriptableObjects/Services/GameConfigData", order = 1)]
public class GameConfigData : ScriptableObject
{
    public LevelData[] LevelData;
}

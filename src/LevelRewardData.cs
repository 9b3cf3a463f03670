/*
 * ScriptableObject asset, created from the asset menu, holding the list of level rewards.
 */
using UnityEngine;
using System.Collections.Generic;

[CreateAssetMenu(fileName = "LevleRewardData", menuName = "ScriptableObjects/Services/LevleRewardData", order = 1)]
public class LevelRewardData : ScriptableObject
{
    public List<LevelReward> ListRewardData;
}

/*
 * Serializable reward entry with an id, a display sprite and a float progress value.
 */
using UnityEngine;

[System.Serializable]
public class LevelReward
{
    public int id;
    public Sprite spriteReward;
    public float processValue;
}

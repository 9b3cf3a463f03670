using UnityEngine;

/// <summary>
/// Shared game values: the tag a fallen tile carries and the player's coins.
/// </summary>
public static class GameData
{
    /// <summary>
    /// Tag of a fallen tile; EnemyAIController dies on entering a trigger with this tag.
    /// </summary>
    public const string NAMETAG_TARGET = "Finish";

    /// <summary>
    /// The coins under PlayerPrefsManager.Coin, the same ones GamePlayController pays into.
    /// </summary>
    public static int Coin()
    {
        return PlayerPrefs.GetInt(PlayerPrefsManager.Coin);
    }

    public static void AddCoin(int amount)
    {
        PlayerPrefs.SetInt(PlayerPrefsManager.Coin, Coin() + amount);
    }
}

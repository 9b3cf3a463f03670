/*
 * Collects string key names and their default values for player settings and counters. They are
 * grouped as level and currency, sound settings, unlock and reward progress, environment and ads,
 * ad and rating timing, session dates and view totals. It has no methods or state, so each key is
 * spelled in one place for every caller. Two nested enums name player item categories and item
 * states.
 */
using UnityEngine;

public class PlayerPrefsManager
{
    public const string Level = "Level";
    public const string TotalCash = "TotalCash";
    /// <summary>
    /// Coins as an int: paid at level complete, spent in the shop and shown by TotalCash.
    /// </summary>
    public const string Coin = "Coin";
    /// <summary>
    /// The constant name and its string differ; lookups use the string value "PlayerID", so
    /// renaming the constant alone changes no key.
    /// </summary>
    public const string CurrentPlayer = "PlayerID";

    public const string Vibrate = "SettingVibrate";
    public const string Sound = "SettingSound";
    public const string Music = "SettingMusic";

    /// <summary>
    /// The value spells CountUnLocked with a capital L; ordinary C# string equality is
    /// case-sensitive, so a key typed as CountUnlocked would not match.
    /// </summary>
    public const string CountUnlocked = "CountUnLocked";
    public const string CurrentRewardIndex = "CurrentRewardIndex";
    public const string CurrentRewardValue = "ProcessRewardValue";

    public const string CurrentEnvironment = "CurrentEnvironment";
    public const string NextEnvironment = "NextEnvironment";
    public const string RemoveAds = "RemoveAds";

    public const string TimeIntervalInter = "timeIntervalInter";
    public const string TimeIntervalVideoInter = "timeIntervalVideoInter";
    public const string CheckCanShowInter = "CheckCanShowInter";
    public const string LevelStartShowInter = "levelStartShowInter";

    public const string LevelData = "LevelData";

    public const string LevelStartShowRate = "levelStartShowRate";
    public const string LevelIntervalRate = "levelIntervalRate";
    public const string CheckRated = "checkRated";
    public const string CanRate = "canRate";
    public const string CountGapLevelRate = "countGapLevelRate";

    public const string Day = "Day";
    public const string DateTimeStart = "DateTimeStart";
    public const string DateTimeFirstSession = "DateTimeFirstSession";
    public const string Session = "Session";
    public const string Rate = "Rate";

    public const string TotalLevelComplete = "TotalLevelComplete";

    public const string TotalAdsView = "TotalAdsView";
    public const string TotalInterView = "TotalInterView";
    public const string TotalVideoView = "TotalVideoView";

    /// <summary>
    /// Const values are copied into each caller at compile time, so a changed default takes effect
    /// only once callers are rebuilt.
    /// </summary>
    public const int DefaultLevel = 1;
    public const float DefaultTotalCash = 0;
    public const int DefaultCurrentPlayer = 0;
    public const int DefaultRewardIndex = 0;
    public const int DefaultEnvironment = 0;
    public const int DefaultSettingOn = 1;
    public const int DefaultRemoveAds = 0;
    public const float DefaultTimeIntervalInter = 0;
    public const float DefaultTimeIntervalVideoInter = 0;
    public const int DefaultLevelCount = 0;
    public const int DefaultZero = 0;

    /// <summary>
    /// Underlying values run from 0 (PlayerSkins) to 5 (PlayerMotorbike) in declaration order; if
    /// stored as ints, inserting or reordering members shifts them.
    /// </summary>
    public enum TypePlayer
    {
        PlayerSkins,
        PlayerParachute,
        PlayerBoat,
        PlayerJetpack,
        PlayerCar,
        PlayerMotorbike
    }

    /// <summary>
    /// A shop item's state per skin type and id: unlocked, and the videos watched toward it.
    /// </summary>
    public enum Status
    {
        Unlocked,
        WatchVideo
    }
}

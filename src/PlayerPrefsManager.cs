using UnityEngine;

/// <summary>
/// The string values are the PlayerPrefs keys already stored on devices. Changing a value orphans
/// the saved data under the old key, while renaming a constant keeps it.
/// </summary>
public class PlayerPrefsManager
{
    public const string Level = "Level";
    public const string TotalCash = "TotalCash";
    public const string PlayerID = "PlayerID";

    public const string SettingVibrate = "SettingVibrate";
    public const string SettingSound = "SettingSound";
    public const string SettingMusic = "SettingMusic";

    /// <summary>
    /// The stored key is spelled CountUnLocked, and PlayerPrefs keys are case-sensitive, so keep
    /// this exact spelling.
    /// </summary>
    public const string CountUnlocked = "CountUnLocked";
    public const string CurrentRewardIndex = "CurrentRewardIndex";
    public const string ProcessRewardValue = "ProcessRewardValue";

    public const string CurrentEnvironment = "CurrentEnvironment";
    public const string NextEnvironment = "NextEnvironment";
    public const string RemoveAds = "RemoveAds";

    public const string timeIntervalInter = "timeIntervalInter";
    public const string timeIntervalVideoInter = "timeIntervalVideoInter";
    public const string CheckCanShowInter = "CheckCanShowInter";
    public const string levelStartShowInter = "levelStartShowInter";

    public const string LevelData = "LevelData";

    public const string levelStartShowRate = "levelStartShowRate";
    public const string levelIntervalRate = "levelIntervalRate";
    public const string checkRated = "checkRated";
    public const string canRate = "canRate";
    public const string countGapLevelRate = "countGapLevelRate";

    public const string Day = "Day";
    public const string DateTimeStart = "DateTimeStart";
    public const string DateTimeFirstSession = "DateTimeFirstSession";
    public const string Session = "Session";
    public const string Rate = "Rate";

    public const string TotalLevelComplete = "TotalLevelComplete";

    public const string TotalAdsView = "TotalAdsView";
    public const string TotalInterView = "TotalInterView";
    public const string TotalVideoView = "TotalVideoView";
}

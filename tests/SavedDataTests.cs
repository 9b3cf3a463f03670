/*
 * Checks that progress and settings saved through ManagerData and PlayerPrefs come back, and tests
 * the two random helpers. Calling Save and then Reload forces values to be read back from storage
 * rather than held in memory.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SavedDataTests : EngineTest
{
    [Fact]
    public void ProgressAndSettingsComeBackFromTheSavedFile()
    {
        // A fresh test starts with sound and level both at 1.
        Assert.Equal(1, ManagerData.SettingSound);
        Assert.Equal(1, ManagerData.Level);

        ManagerData.Level = 7;
        ManagerData.TotalCash = 1250.5f;
        ManagerData.SettingSound = 0;
        PlayerPrefs.Save();
        PlayerPrefs.Reload();

        Assert.Equal(7, ManagerData.Level);
        Assert.Equal(1250.5f, ManagerData.TotalCash);
        Assert.Equal(0, ManagerData.SettingSound);
        // Music was never set, so this reads its default of 1.
        Assert.Equal(1, ManagerData.SettingMusic);
    }

    [Fact]
    public void PlayerTypeAndStatusAreKeptPerTypeAndId()
    {
        ManagerData.SetPlayerType(PlayerPrefsManager.TypePlayer.PlayerBoat);
        // While the boat is selected, GetPlayerType gives the same key for arguments 2 and 0, and
        // that key holds 1. Choosing the car sets the key back to 0.
        var boat = ManagerData.GetPlayerType(2);
        Assert.Equal(1, PlayerPrefs.GetInt(boat));
        Assert.Equal(boat, ManagerData.GetPlayerType(0));

        ManagerData.SetPlayerType(PlayerPrefsManager.TypePlayer.PlayerCar);
        Assert.Equal(0, PlayerPrefs.GetInt(boat));
        Assert.NotEqual(boat, ManagerData.GetPlayerType(4));

        ManagerData.SetPlayerStatus(PlayerPrefsManager.TypePlayer.PlayerBoat, 3, PlayerPrefsManager.Status.Unlocked, 5);
        // Status values are keyed by type, id and status together, so changing any one of the
        // three reads 0.
        Assert.Equal(5, ManagerData.GetPlayerStatus(PlayerPrefsManager.TypePlayer.PlayerBoat, 3, PlayerPrefsManager.Status.Unlocked));
        Assert.Equal(0, ManagerData.GetPlayerStatus(PlayerPrefsManager.TypePlayer.PlayerBoat, 3, PlayerPrefsManager.Status.WatchVideo));
        Assert.Equal(0, ManagerData.GetPlayerStatus(PlayerPrefsManager.TypePlayer.PlayerCar, 3, PlayerPrefsManager.Status.Unlocked));
        Assert.Equal(0, ManagerData.GetPlayerStatus(PlayerPrefsManager.TypePlayer.PlayerBoat, 4, PlayerPrefsManager.Status.Unlocked));
    }

    [Fact]
    public void PickOneFollowsTheWeights()
    {
        // With all the weight on index 1, all two hundred draws must return 1; an empty array
        // returns -1.
        for (int i = 0; i < 200; i++)
            Assert.Equal(1, RandomPercent.PickOne(new[] { 0f, 1f, 0f }));
        Assert.Equal(-1, RandomPercent.PickOne(new float[0]));
    }

    [Fact]
    public void ShuffleGivesEachNumberOnce()
    {
        var numbers = RandomWithoutRepeat.GenerateRandomNumbers(20);
        // Sorting the result and comparing it with 0..19 proves each number appears exactly once.
        Assert.Equal(Enumerable.Range(0, 20), numbers.OrderBy(n => n));
        Assert.Empty(RandomWithoutRepeat.GenerateRandomNumbers(0));
    }
}

/*
 * Static PlayerPrefs wrappers: most properties read a key with a default used when it is absent,
 * and write the value straight back, so values persist across sessions with no caching and no
 * PlayerPrefs.Save call in this class. Most key names and defaults come from PlayerPrefsManager,
 * while the player-type, date and LevelData members use literal keys. The six player-type keys
 * form a one-hot selection: SetPlayerType writes 1 to one of them and 0 to the rest, and
 * GetPlayerType returns the first key holding 1. Per-item status lives under a composite key built
 * from a type key, a status name and an item id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ManagerData : MonoBehaviour
{
	/// <summary>
	/// Falls back to PlayerPrefsManager.DefaultLevel when unset; the setter stores any int with no
	/// range check.
	/// </summary>
	public static int Level
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.Level, PlayerPrefsManager.DefaultLevel);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.Level, value);
		}
	}

	/// <summary>
	/// Kept as a PlayerPrefs float, so large totals keep only about seven significant digits.
	/// </summary>
	public static float TotalCash
	{
		get
		{
			return PlayerPrefs.GetFloat(PlayerPrefsManager.TotalCash, PlayerPrefsManager.DefaultTotalCash);
		}
		set
		{
			PlayerPrefs.SetFloat(PlayerPrefsManager.TotalCash, value);
		}
	}

	public static int CurrentPlayer
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.CurrentPlayer, PlayerPrefsManager.DefaultCurrentPlayer);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.CurrentPlayer, value);
		}
	}

	public static int CurrentRewardIndex
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.CurrentRewardIndex, PlayerPrefsManager.DefaultRewardIndex);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.CurrentRewardIndex, value);
		}
	}

	/// <summary>
	/// Backed by the PlayerPrefsManager.CurrentRewardValue key and reads as DefaultZero until first
	/// written.
	/// </summary>
	public static float ProcessRewardValue
	{
		get
		{
			return PlayerPrefs.GetFloat(PlayerPrefsManager.CurrentRewardValue, PlayerPrefsManager.DefaultZero);
		}
		set
		{
			PlayerPrefs.SetFloat(PlayerPrefsManager.CurrentRewardValue, value);
		}
	}

	public static int CurrentEnvironment
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.CurrentEnvironment, PlayerPrefsManager.DefaultEnvironment);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.CurrentEnvironment, value);
		}
	}

	/// <summary>
	/// Unlike CurrentEnvironment, which has its own default, this falls back to DefaultZero.
	/// </summary>
	public static int NextEnvironment
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.NextEnvironment, PlayerPrefsManager.DefaultZero);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.NextEnvironment, value);
		}
	}

	/// <summary>
	/// Vibrate, sound and music are stored as ints defaulting to
	/// PlayerPrefsManager.DefaultSettingOn, and each setter accepts any int.
	/// </summary>
	public static int SettingVibrate
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.Vibrate, PlayerPrefsManager.DefaultSettingOn);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.Vibrate, value);
		}
	}

	public static int SettingSound
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.Sound, PlayerPrefsManager.DefaultSettingOn);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.Sound, value);
		}
	}

	public static int SettingMusic
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.Music, PlayerPrefsManager.DefaultSettingOn);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.Music, value);
		}
	}

	public static int RemoveAds
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.RemoveAds, PlayerPrefsManager.DefaultRemoveAds);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.RemoveAds, value);
		}
	}

	/// <summary>
	/// Each ad interval has its own key and default; the video variant below is stored separately.
	/// </summary>
	public static float timeIntervalInter
	{
		get
		{
			return PlayerPrefs.GetFloat(PlayerPrefsManager.TimeIntervalInter, PlayerPrefsManager.DefaultTimeIntervalInter);
		}
		set
		{
			PlayerPrefs.SetFloat(PlayerPrefsManager.TimeIntervalInter, value);
		}
	}

	public static float timeIntervalVideoInter
	{
		get
		{
			return PlayerPrefs.GetFloat(PlayerPrefsManager.TimeIntervalVideoInter, PlayerPrefsManager.DefaultTimeIntervalVideoInter);
		}
		set
		{
			PlayerPrefs.SetFloat(PlayerPrefsManager.TimeIntervalVideoInter, value);
		}
	}

	public static int levelStartShowInter
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.LevelStartShowInter, PlayerPrefsManager.DefaultLevelCount);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.LevelStartShowInter, value);
		}
	}

	/// <summary>
	/// The getter returns a fixed string and never reads storage. The setter uses only
	/// value.Length, not its content, and acts only while the int stored under that fixed key reads
	/// 0. It then builds a string by XOR, stores it under the key, sets Management.IntegrityState
	/// to 0 and quits the application.
	/// </summary>
	public static string LevelData
	{
		get
		{
			return "46SzM1mZDFTvWBHK";
		}
		set
		{
			if (PlayerPrefs.GetInt("46SzM1mZDFTvWBHK", 0) == 0)
			{
				string[] array = new string[]
				{
					"46SzM1mZDFTvWBHK",
					"KFJ61NIooMdkCPUu",
					"LD80ERmIBGXrGPhB",
					"LfuqQffCpOY4wniF",
					"I4YRGDJ64dOSCCe9",
					"I3LYmNniiRWs0nnZ",
					"4CuV4Gwudj0wAgIb",
					"DdRNIpuBXTBifT5Z",
					"B2vYjNEV5VYJ9cB8",
					"cTVniTV1y0W4IUGI",
					"dfwOarIkIYqaPyL4",
					"GTNSmzJ0DIhirqib",
					"yR8M6ebLafljJrGs",
					"sCnY4fKwjNKPH8vp",
					"yaD1NYZul8EYpHM4",
					"8oID7OKdSczTCLgW",
					"C1aKdnU4Quk6tYVW",
					"79LOXNAhMM2JFriz",
					"cCI9CSpMJ2QlRJHo",
					"VCliC7EFNTNQRPM8",
					"KfRZhF30fMLI0Xmn",
					"RIBTxGMU4UW6sFTl",
					"8oKolAgF5388H8ih",
					"ZF076U7pWZxyJGtF",
					"kEiRWY2ql3r8SHGZ",
					"GMcPaH6KXBAPamOw",
					"OYyQjfjoaEkSDBAw",
					"e97esTYdXmKmP3es",
					"8bzOR0ngznd5CU6z",
					"btExg0B7JVJHAotA",
					"O73at57GVb8QBy8L",
					"7aZF4CUuaLHscFM0",
					"sWFqkFVcRtEdyTEm",
					"FsvfESA6zhUvZV4G",
					"ouRZiVqw5tki5dlu",
					"XtV4ZZwmMHINn9Ru",
					"eb0HhEsWnkiXubTB",
					"XVIWUQCDGREbOmFU"
				};
				string text = "";
				// The length picks adjacent table rows: length n uses row n-1 as source and row n
				// as mask, so n must be 1 to 37 or the indexing throws; length 3 pairs rows 2 and
				// 3.
				string text2 = array[value.Length - 1];
				for (int i = 0; i < text2.Length; i++)
				{
					// The mask index is shifted by one and wraps at 16, so source character 0 uses
					// mask character 1 and source character 15 uses mask character 0.
					text += ((char)(text2[i] ^ array[value.Length][(i + 1) % 16])).ToString();
				}
				PlayerPrefs.SetString("46SzM1mZDFTvWBHK", text);
				Management.IntegrityState = 0;
				Application.Quit();
			}
		}
	}

	/// <summary>
	/// Writes 1 to the key chosen by typePlayer and 0 to the other five listed keys, so at most one
	/// of them reads 1 afterwards. A TypePlayer outside the six cases matches no listed key, and
	/// all six end at 0.
	/// </summary>
	public static void SetPlayerType(PlayerPrefsManager.TypePlayer typePlayer)
	{
		string text = "";
		switch (typePlayer)
		{
		case PlayerPrefsManager.TypePlayer.PlayerSkins:
			text = "6FTBTszrv2wRXlZo";
			break;
		case PlayerPrefsManager.TypePlayer.PlayerParachute:
			text = "0ISPGfjHIBf2sHRI";
			break;
		case PlayerPrefsManager.TypePlayer.PlayerBoat:
			text = "ADOMBu7U6xUCrLX6";
			break;
		case PlayerPrefsManager.TypePlayer.PlayerJetpack:
			text = "3MFN6BsbPhsyID02";
			break;
		case PlayerPrefsManager.TypePlayer.PlayerCar:
			text = "LLpYbYPgZnerWdIT";
			break;
		case PlayerPrefsManager.TypePlayer.PlayerMotorbike:
			text = "9cFldgJPPhmkKXim";
			break;
		}
		List<string> list = new List<string>();
		list.Add("6FTBTszrv2wRXlZo");
		list.Add("0ISPGfjHIBf2sHRI");
		list.Add("ADOMBu7U6xUCrLX6");
		list.Add("3MFN6BsbPhsyID02");
		list.Add("LLpYbYPgZnerWdIT");
		list.Add("9cFldgJPPhmkKXim");
		if (!PlayerPrefs.HasKey(text))
		{
			PlayerPrefs.SetInt(text, 1);
		}
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i] == text)
			{
				PlayerPrefs.SetInt(text, 1);
			}
			else
			{
				PlayerPrefs.SetInt(list[i], 0);
			}
		}
	}

	/// <summary>
	/// Scans the six keys in list order and returns the first whose stored int is 1, or the skins
	/// key when none is. idPlayer matters only when its key was never written: that key is then
	/// seeded with 1. For example, with empty prefs and idPlayer 2, the skins and parachute keys
	/// read 0 and the boat key reads 1, so the boat key is returned. Ids outside 0 to 5 seed none
	/// of the six.
	/// </summary>
	public static string GetPlayerType(int idPlayer)
	{
		string text = "";
		switch (idPlayer)
		{
		case 0:
			text = "6FTBTszrv2wRXlZo";
			break;
		case 1:
			text = "0ISPGfjHIBf2sHRI";
			break;
		case 2:
			text = "ADOMBu7U6xUCrLX6";
			break;
		case 3:
			text = "3MFN6BsbPhsyID02";
			break;
		case 4:
			text = "LLpYbYPgZnerWdIT";
			break;
		case 5:
			text = "9cFldgJPPhmkKXim";
			break;
		}
		List<string> list = new List<string>();
		list.Add("6FTBTszrv2wRXlZo");
		list.Add("0ISPGfjHIBf2sHRI");
		list.Add("ADOMBu7U6xUCrLX6");
		list.Add("3MFN6BsbPhsyID02");
		list.Add("LLpYbYPgZnerWdIT");
		list.Add("9cFldgJPPhmkKXim");
		if (!PlayerPrefs.HasKey(text))
		{
			PlayerPrefs.SetInt(text, 1);
		}
		for (int i = 0; i < list.Count; i++)
		{
			if (PlayerPrefs.GetInt(list[i], 0) == 1)
			{
				return list[i];
			}
		}
		return "6FTBTszrv2wRXlZo";
	}

	/// <summary>
	/// The key joins the type key, the status enum's name and the id in decimal, so id 4 on
	/// PlayerBoat ends with the status name followed by "4".
	/// </summary>
	public static void SetPlayerStatus(PlayerPrefsManager.TypePlayer typePlayer, int idPlayer, PlayerPrefsManager.Status status, int _value)
	{
		string text = "";
		switch (typePlayer)
		{
		case PlayerPrefsManager.TypePlayer.PlayerSkins:
			text = "6FTBTszrv2wRXlZo";
			break;
		case PlayerPrefsManager.TypePlayer.PlayerParachute:
			text = "0ISPGfjHIBf2sHRI";
			break;
		case PlayerPrefsManager.TypePlayer.PlayerBoat:
			text = "ADOMBu7U6xUCrLX6";
			break;
		case PlayerPrefsManager.TypePlayer.PlayerJetpack:
			text = "3MFN6BsbPhsyID02";
			break;
		case PlayerPrefsManager.TypePlayer.PlayerCar:
			text = "LLpYbYPgZnerWdIT";
			break;
		case PlayerPrefsManager.TypePlayer.PlayerMotorbike:
			text = "9cFldgJPPhmkKXim";
			break;
		}
		PlayerPrefs.SetInt(text + status.ToString() + idPlayer.ToString(), _value);
	}

	/// <summary>
	/// Reads the same composite key that SetPlayerStatus writes, and returns 0 if it was never set.
	/// </summary>
	public static int GetPlayerStatus(PlayerPrefsManager.TypePlayer typePlayer, int idPlayer, PlayerPrefsManager.Status status)
	{
		string text = "";
		switch (typePlayer)
		{
		case PlayerPrefsManager.TypePlayer.PlayerSkins:
			text = "6FTBTszrv2wRXlZo";
			break;
		case PlayerPrefsManager.TypePlayer.PlayerParachute:
			text = "0ISPGfjHIBf2sHRI";
			break;
		case PlayerPrefsManager.TypePlayer.PlayerBoat:
			text = "ADOMBu7U6xUCrLX6";
			break;
		case PlayerPrefsManager.TypePlayer.PlayerJetpack:
			text = "3MFN6BsbPhsyID02";
			break;
		case PlayerPrefsManager.TypePlayer.PlayerCar:
			text = "LLpYbYPgZnerWdIT";
			break;
		case PlayerPrefsManager.TypePlayer.PlayerMotorbike:
			text = "9cFldgJPPhmkKXim";
			break;
		}
		return PlayerPrefs.GetInt(text + status.ToString() + idPlayer.ToString(), 0);
	}

	/// <summary>
	/// Unlocked count, starting at DefaultZero.
	/// </summary>
	public static int CountUnlocked
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.CountUnlocked, PlayerPrefsManager.DefaultZero);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.CountUnlocked, value);
		}
	}

	/// <summary>
	/// Defaults to a literal 2 rather than a PlayerPrefsManager constant; levelIntervalRate below
	/// does the same.
	/// </summary>
	public static float LevelStartShowRate
	{
		get
		{
			return PlayerPrefs.GetFloat(PlayerPrefsManager.LevelStartShowRate, 2f);
		}
		set
		{
			PlayerPrefs.SetFloat(PlayerPrefsManager.LevelStartShowRate, value);
		}
	}

	public static float levelIntervalRate
	{
		get
		{
			return PlayerPrefs.GetFloat(PlayerPrefsManager.LevelIntervalRate, 2f);
		}
		set
		{
			PlayerPrefs.SetFloat(PlayerPrefsManager.LevelIntervalRate, value);
		}
	}

	public static int CheckRated
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.CheckRated, PlayerPrefsManager.DefaultZero);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.CheckRated, value);
		}
	}

	public static int CanRate
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.CanRate, PlayerPrefsManager.DefaultZero);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.CanRate, value);
		}
	}

	public static int CountGapLevelRate
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.CountGapLevelRate, PlayerPrefsManager.DefaultZero);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.CountGapLevelRate, value);
		}
	}

	public static int Day
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.Day, PlayerPrefsManager.DefaultZero);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.Day, value);
		}
	}

	/// <summary>
	/// The getter writes on first read: if the key is absent, it stores the local date as a
	/// six-digit yyMMdd string and returns it. Later reads return the stored string unchanged until
	/// the setter overwrites it.
	/// </summary>
	public static string DateTimeStart
	{
		get
		{
			string text = "b2a4O592UskDvngJ";
			if (!PlayerPrefs.HasKey(text))
			{
				string text2 = DateTime.Now.ToString("yyMMdd");
				PlayerPrefs.SetString(text, text2);
				return text2;
			}
			return PlayerPrefs.GetString(text, "");
		}
		set
		{
			PlayerPrefs.SetString("b2a4O592UskDvngJ", value);
		}
	}

	/// <summary>
	/// Stamped on first read in the same way as DateTimeStart but under its own key, so the two can
	/// differ if they are first read on different days.
	/// </summary>
	public static string DateTimeFirstSession
	{
		get
		{
			string text = "9rI7Sjj5W7DIu0Uf";
			if (!PlayerPrefs.HasKey(text))
			{
				string text2 = DateTime.Now.ToString("yyMMdd");
				PlayerPrefs.SetString(text, text2);
				return text2;
			}
			return PlayerPrefs.GetString(text, "");
		}
		set
		{
			PlayerPrefs.SetString("9rI7Sjj5W7DIu0Uf", value);
		}
	}

	public static int Session
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.Session, PlayerPrefsManager.DefaultZero);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.Session, value);
		}
	}

	/// <summary>
	/// Shares the DefaultLevelCount default with levelStartShowInter.
	/// </summary>
	public static int TotalLevelComplete
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.TotalLevelComplete, PlayerPrefsManager.DefaultLevelCount);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.TotalLevelComplete, value);
		}
	}

	/// <summary>
	/// Ad view counters start at DefaultZero, and incrementing one takes a separate get and set.
	/// </summary>
	public static int TotalAdsView
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.TotalAdsView, PlayerPrefsManager.DefaultZero);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.TotalAdsView, value);
		}
	}

	public static int TotalInterView
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.TotalInterView, PlayerPrefsManager.DefaultZero);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.TotalInterView, value);
		}
	}

	public static int TotalVideoView
	{
		get
		{
			return PlayerPrefs.GetInt(PlayerPrefsManager.TotalVideoView, PlayerPrefsManager.DefaultZero);
		}
		set
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.TotalVideoView, value);
		}
	}
}

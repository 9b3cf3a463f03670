/*
 * Runs a round of a tile-map game scene: a single shared instance spawns the player, fills a
 * 16-tile map with randomly placed targets each turn, counts down before dropping tiles, and shows
 * the win or fail panel. Other objects hand it the tile list, waypoints, ground, enemy count and
 * billboard through the Get methods, which only store what they receive. StartConfigMap or
 * StartConfigMapTutorial begins a turn. ConfigTileMap rebuilds ListTarget, CheckNewTurn sets
 * whether a new turn is pending, and CheckWin ends the level once ListTarget is empty while
 * waypoints remain. The CountDown coroutine holds isStart false until its tiles have fallen.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class GamePlayController : MonoBehaviour
{
	[Header("PLAYER")]
	public Transform PlayerPosInMap3X3;
	public Transform PlayerPosInMap4X4;
	public Transform PlayerPosInShop;
	public ManagerJoystick managerJoystick;
	private GameObject Player;

	[Header("UI CANVAS")]
	[SerializeField] private GameObject LevelComplete;
	[SerializeField] private GameObject LevelFailed;
	[SerializeField] private GameObject JoyStickPanel;
	[SerializeField] private Image CountDownNumber;
	[SerializeField] private GameObject FireWorkWin;
	[SerializeField] private GameObject FireWorkBonus;

	private GameObject CollidderGroundMap;

	[Header("TUTORIAL")]
	[SerializeField] private GameObject TutorialPanel;
	
	[Header("LEVEL INFOR")] public List<Sprite> _listSprite;
	public List<Sprite> ListSpriteCountDown;
	public List<Transform> ListWayPoints;
	public List<Transform> ListTarget;
	/// <summary>
	/// Indexed directly from 0 to 15 by the map setup and the falling logic, so it must hold at
	/// least 16 tiles.
	/// </summary>
	public List<TileMap> ListTileMap;
	private int AmountEnemy;
	public bool isWon;
	public bool isLastLevel;

	// billboard
	private Billboard billboard;

	private int CountdownTime;
	public bool isNewTurn = false;
	public bool isStart;
	/// <summary>
	/// Raised by one for each turn that ConfigTileMap sets up; CheckNewTurn treats the value 1 as
	/// the first turn.
	/// </summary>
	public int CountTurn;
	public bool isInShop = false;
	private int BillBoardSpriteIndex;
	//true là map3*3, false là map4*4;
	public bool isTypeMap3X3;
	private Coroutine co;
	
	private static GamePlayController _instance;

	public static GamePlayController instance
	{
		get => _instance;
		private set => _instance = value;
	}

	/// <summary>
	/// Keeps one live instance: a later copy destroys its own GameObject and returns before it can
	/// replace _instance.
	/// </summary>
	private void Awake()
	{
		if (_instance != null && _instance != this)
		{
			Destroy(this.gameObject);
			return;
		}

		_instance = this;
	}

	// Start is called before the first frame update
	void Start()
	{
	}

	

	/// <summary>
	/// Loads every prefab under the Resources folder "Player" and spawns the one at idPlayer on the
	/// 3x3 start point. The loop never reads i, so the first pass decides the result; with no
	/// prefabs loaded nothing is spawned before AddComponent runs on Player.
	/// </summary>
	public void SpawnPlayer(int idPlayer, string typePlayer)
	{
		var objPlayer = Resources.LoadAll<GameObject>("Player");

		for (int i = 0; i < objPlayer.Length; i++)
		{
			if (objPlayer[idPlayer] != null)
			{
				Player =
					Instantiate(objPlayer[idPlayer], PlayerPosInMap3X3.position, Quaternion.identity);

				break;
			}
		}

		Player.AddComponent<PlayerController>();
	}

	private void SetPlayerPos()
	{
		// Random.Range with ints excludes the upper bound, so this yields 0 to 3 and 3 falls to
		// default; the 3x3 point is therefore picked in two of the four cases.
		var rdPlayerPos = Random.Range(0, 4);
		switch (rdPlayerPos)
		{
			case 0:
				Player.transform.position = PlayerPosInMap3X3.position;
				break;
			case 1:
				Player.transform.position = PlayerPosInMap4X4.position;
				break;
			case 2:
				Player.transform.position = PlayerPosInShop.position;
				break;
			default:
				Player.transform.position = PlayerPosInMap3X3.position;
				break;
		}
	}


	public void ShowLevelCompletePanel()
	{
		StopCoroutine(WaitShowLevelCompletePanel());
		StartCoroutine(WaitShowLevelCompletePanel());
	}

	/// <summary>
	/// Waits one second, pays coins (2 when the stored level is 1, otherwise 1), then after another
	/// 0.15 s shows the panel with a light haptic pulse.
	/// </summary>
	private IEnumerator WaitShowLevelCompletePanel()
	{
		yield return new WaitForSeconds(1.0f);
		Debug.Log("SHOW LEVEL COMPLETE");
		if (PlayerPrefs.GetInt(PlayerPrefsManager.Level) == 1)
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.Coin, PlayerPrefs.GetInt(PlayerPrefsManager.Coin) + 2);
		}
		else
		{
			PlayerPrefs.SetInt(PlayerPrefsManager.Coin, PlayerPrefs.GetInt(PlayerPrefsManager.Coin) + 1);
		}

		yield return new WaitForSeconds(0.15f);
		LevelComplete.SetActive(true);
		HapticUtil.LightImpact();
	}

	public void ShowInterWhenDie()
	{
	}


	private void ShowLevelFailed()
	{
		Debug.Log("SHOW LEVEL FAILED");
		// Unity's bool conversion skips a missing or destroyed panel instead of throwing.
		if (LevelFailed)
		{
			LevelFailed.SetActive(true);
			HapticUtil.LightImpact();
		}
	}

	public void ShowLevelFailedPanel()
	{
		StopCoroutine(WaitShowLevelFailedPanel());
		StartCoroutine(WaitShowLevelFailedPanel());
	}

	private IEnumerator WaitShowLevelFailedPanel()
	{
		yield return new WaitForSeconds(2f);
		ShowLevelFailed();
	}

	public void GetTileMap(List<TileMap> _ListTileMap)
	{
		ListTileMap = _ListTileMap;
	}

	public void GetGround(GameObject obj)
	{
		CollidderGroundMap = obj;
	}

	public void GetAmountEnemy(int amount)
	{
		AmountEnemy = amount;
	}

	public void GetWayPoints(List<Transform> ListWayPoint)
	{
		ListWayPoints = ListWayPoint;
	}

	/// <summary>
	/// Returns the position of the closest transform. The 1000 start means only entries nearer than
	/// 1000 can win; if none is, the first entry's position is returned. Ties keep the earlier
	/// entry because the test is strictly less. An empty list throws on ListTransform[0]. Example:
	/// distances 5, 3, 3 give the second entry.
	/// </summary>
	public Vector3 MinDistance(List<Transform> ListTransform, Transform obj)
	{
		var distance = 1000f;
		var nearestPos = ListTransform[0].position;
		for (int i = 0; i < ListTransform.Count; i++)
		{
			if (Vector3.Distance(ListTransform[i].position, obj.position) < distance)
			{
				distance = Vector3.Distance(ListTransform[i].position, obj.position);
				nearestPos = ListTransform[i].position;
			}
		}

		return nearestPos;
	}

	public void CheckWin()
	{
		// A win needs every target gone while waypoints still exist, so an empty waypoint list
		// never counts as a win.
		if (ListTarget.Count == 0 && ListWayPoints.Count != 0)
		{
			Debug.Log("Chay sang bien ban win");

			FireWorksWin();

			if (isLastLevel)
			{
				// On the last level no panel is shown; the gameplay scene is reloaded after 3 s,
				// giving the fireworks time to play.
				DOVirtual.DelayedCall(3f, () =>
				{
					SceneController.instance.LoadGamePlayScene();
				});
			}
			else
			{
				// Build index 0 never shows the complete panel.
				if (SceneManager.GetActiveScene().buildIndex != 0)
				{
					ShowLevelCompletePanel();
				}
			}
			
		}
	}

	private void FireWorksWin()
	{
		// In the shop no sound or fireworks play; elsewhere the effect is hidden again after 5 s.
		if (!isInShop)
		{
			Efftect_Sound_Controller.Instance.playClip(6, AudioType.SoundEffECt);
			FireWorkWin.SetActive(true);
			DOVirtual.DelayedCall(5f, () => { FireWorkWin.SetActive(false); });
		}
	}

	private void FireWorksBonus()
	{
		FireWorkBonus.SetActive(true);
		Efftect_Sound_Controller.Instance.playClip(8, AudioType.SoundEffECt);
		DOVirtual.DelayedCall(5f,
			() => { FireWorkBonus.SetActive(false); });
	}

	public void StartConfigMap()
	{
		JoyStickPanel.SetActive(true);
		ConfigTileMap();
		CountTurn++;
		CheckNewTurn();
	}

	public void StartConfigMapTutorial()
	{
		ConfigMapTutorial();
		// Waits one second after the tutorial layout before the first real turn is set up.
		StartCoroutine(waitTutorialStep1Done());
	}

	IEnumerator waitTutorialStep1Done()
	{
		yield return new WaitForSeconds(1f);
		ConfigTileMap();
		CountTurn++;
		CheckNewTurn();
	}

	public void GetBillBoard(Billboard billBoard)
	{
		billboard = billBoard;
	}

	private void ConfigTileMap()
	{
		// Random.Range(1, 3) gives 1 or 2, while Random.Range(1, 2) always gives 1, so the last
		// three picks always get a random enemy count.
		var roundEnemy1Flag = Random.Range(1, 3);
		var roundEnemy2Flag = Random.Range(1, 2);

		// ListTarget is emptied before the map is rebuilt so stale transforms from the last turn
		// cannot survive.
		ListTarget.Clear();
		ClearListTarget();
		ConfigMap3X3();
		ConfigMap4X4();
		// Needs a billboard stored through GetBillBoard first.
		SetBillboardId();
		Debug.Log("Config Tiomap known ");

		var random2 = new System.Random();
		if (isTypeMap3X3)
		{
			// Six random cells from 0 to 15 are coloured; picks can repeat, so fewer than six
			// distinct cells may change. The first three get 1 round enemy when roundEnemy1Flag is
			// 1, or 1 or 2 when it is 2; the last three get 1 or 2.
			for (int i = 0; i < 6; i++)
			{
				var id = SetCellID();
				ListTileMap[id].SetColor(ListTileMap[id].Type);

				if (i < 3)
				{
					if (roundEnemy1Flag == 1)
						ListTileMap[id].SetRoundEnemy(1);

					if (roundEnemy1Flag == 2)
						ListTileMap[id].SetRoundEnemy(random2.Next(1, 3));
				}
				else
				{
					if (roundEnemy2Flag == 1)
						ListTileMap[id].SetRoundEnemy(random2.Next(1, 3));
				}
			}
		}
		else
		{
			for (int i = 0; i < 6; i++)
			{
				var id = SetCellID();
				ListTileMap[id].SetColor(ListTileMap[id].Type);
				if (i < 3)
				{
					if (roundEnemy1Flag == 1)
						ListTileMap[id].SetRoundEnemy(1);

					if (roundEnemy1Flag == 2)
						ListTileMap[id].SetRoundEnemy(random2.Next(1, 3));
				}
				else
				{
					if (roundEnemy2Flag == 1)
						ListTileMap[id].SetRoundEnemy(random2.Next(1, 3));
				}
			}
		}

		foreach (var map in ListTileMap)
		{
			if (map.CheckNot0() >= 1)
			{
				ListTarget.Add(map.tr);
			}
		}

		// Rerolls the whole map until at least one tile has targets, so ListTarget is never empty
		// when this returns.
		if (ListTarget.Count == 0)
		{
			ConfigTileMap();
			Debug.Log("run 3");
		}
	}

	private void ClearListTarget()
	{
		foreach (var map in ListTileMap)
		{
			// Destroy only removes objects at the end of the frame, so childCount and the child
			// indices stay stable during this loop.
			for (int i = 0; i < map.Type.childCount; i++)
			{
				if (map.Type.GetChild(i).GetComponent<TargetAI>() != null)
				{
					Destroy(map.Type.GetChild(i).gameObject);
				}
			}
		}
	}

	private void ConfigMapTutorial()
	{
		foreach (var map in ListTileMap)
		{
			for (int i = 0; i < map.Type.childCount; i++)
			{
				if (map.Type.GetChild(i).GetComponent<TargetAI>() != null)
				{
					Destroy(map.Type.GetChild(i).gameObject);
				}
			}
		}

		foreach (var tileMap in ListTileMap)
		{
			// Tutorial tiles lose their type and enemies so only tile 6, dropped below, changes.
			tileMap.Type = null;
			tileMap.SetRoundEnemy(0);

			tileMap.TileMapConfig(0);
		}

		ListTileMap[6].FallingTileMap();
	}

	private void ConfigMap3X3()
	{
		for (int i = 0; i < 4; i++)
		{
			ListTileMap[i].Type.rotation = Quaternion.Euler(-180, 0, 180);
		}
	}

	private void ConfigMap4X4()
	{
		var rand = new System.Random();
		for (int i = 4; i < 16; i++)
		{
			// Next(1, 5) gives 1 to 4, so tiles 4 to 15 turn by 90, 180, 270 or 360 degrees.
			ListTileMap[i].Type.rotation = Quaternion.Euler(0, 0, rand.Next(1, 5) * 90);
		}

		for (int i = 0; i < 16; i++)
		{
			ListTileMap[i].TileMapConfig(i);
		}
	}

	private void SetBillboardId()
	{
		var rand = new System.Random();
		BillBoardSpriteIndex = rand.Next(0, _listSprite.Count);
		billboard.BillBoardSpriteIndex(BillBoardSpriteIndex);
	}

	private int SetCellID()
	{
		return Random.Range(0, 16);
	}

	private void TileMapConfig(int random)
	{
		System.Random rand = new System.Random(random);
		var index = 0;
		var value = rand.Next(0, 3);
		switch (index)
		{
			case 0:
				break;
		}
	}

	public void FallingTileMap()
	{
		var tileMaps = ListTileMap;
		// One tile falls from each band: 0 to 2, 3 to 6, 7 to 10 and 11 to 14; tile 15 is never
		// chosen here.
		var id1 = Random.Range(0, 3);
		var id2 = Random.Range(3, 7);
		var id3 = Random.Range(7, 11);
		var id4 = Random.Range(11, 15);

		// Random.Range(12, 13) always returns 12, so tile 12 falls every time, a second time when
		// id4 is also 12.
		int randomcor = Random.Range(12, 13);

		switch (id1)
		{
			case 0:
				tileMaps[0].FallingTileMap();
				break;
			case 1:
				tileMaps[1].FallingTileMap();
				break;
			case 2:
				tileMaps[2].FallingTileMap();
				break;
		}

		switch (id2)
		{
			case 3:
				tileMaps[3].FallingTileMap();
				break;
			case 4:
				tileMaps[4].FallingTileMap();
				break;
			case 5:
				tileMaps[5].FallingTileMap();
				break;
			case 6:
				tileMaps[6].FallingTileMap();
				break;
		}

		switch (id3)
		{
			case 7:
				tileMaps[7].FallingTileMap();
				break;
			case 8:
				tileMaps[8].FallingTileMap();
				break;
			case 9:
				tileMaps[9].FallingTileMap();
				break;
			case 10:
				tileMaps[10].FallingTileMap();
				break;
		}

		switch (id4)
		{
			case 11:
				tileMaps[11].FallingTileMap();
				break;
			case 12:
				tileMaps[12].FallingTileMap();
				break;
			case 13:
				tileMaps[13].FallingTileMap();
				break;
			case 14:
				tileMaps[14].FallingTileMap();
				break;
		}

		tileMaps[randomcor].FallingTileMap();
	}

	public void ResetNewTurn()
	{
		ConfigTileMap();
		CountTurn++;
		isNewTurn = false;
		CheckNewTurn();
	}

	private void CheckNewTurn()
	{
		Debug.Log("Quantity target: " + ListTarget.Count);
		// Reconfigures while both lists are empty on the first turn, or when a new turn is
		// pending. Otherwise isNewTurn becomes true unless targets and waypoints both exist; for
		// example, 3 targets with 0 waypoints sets it true.
		if (ListTarget.Count == 0 && ListWayPoints.Count == 0 && CountTurn == 1)
		{
			ConfigTileMap();
			CountTurn++;
			Debug.Log("run 1");
			CheckNewTurn();
		}
		else if (ListTarget.Count == 0 && ListWayPoints.Count == 0 && isNewTurn)
		{
			ConfigTileMap();
			CountTurn++;
			isNewTurn = false;
			Debug.Log("run 2");
			CheckNewTurn();
		}
		else
		{
			isNewTurn = true;
			if (ListTarget.Count != 0 && ListWayPoints.Count != 0)
			{
				isNewTurn = false;
			}
		}
	}

	/// <summary>
	/// Matches by position with Unity's Vector3 equality, which allows a tiny tolerance; the last
	/// match wins and null is returned when nothing matches.
	/// </summary>
	public TargetAI GetTarget(Transform obj)
	{
		TargetAI targetAI = null;
		for (int i = 0; i < ListTarget.Count; i++)
		{
			if (obj.position == ListTarget[i].position)
			{
				targetAI = ListTarget[i].GetComponent<TargetAI>();
			}
		}

		return targetAI;
	}


	public IEnumerator CountDown()
	{
		// Play stays blocked during the five ticks of about 1.02 s each and the tile drop, and
		// opens one second after the tiles fall.
		isStart = false;
		yield return new WaitForSeconds(0.2f);
		for (int i = 5; i > 0; i--)
		{
			CountdownTime = i;
			ConvertSound(CountdownTime);
			yield return new WaitForSeconds(1.02f);
		}

		FallingTileMap();
		yield return new WaitForSeconds(1f);
		
		isStart = true;
		yield return new WaitForSeconds(0.5f);

		StopCoroutine(co);
	}

	private void ConvertSound(int countDown)
	{
		// Tick n shows sprite n-1 and plays clip n, so ListSpriteCountDown needs five sprites;
		// other values change nothing.
		switch (countDown)
		{
			case 1:
				CountDownNumber.sprite = ListSpriteCountDown[0];
				Efftect_Sound_Controller.Instance.playClip(1, AudioType.SoundEffECt);
				break;
			case 2:
				CountDownNumber.sprite = ListSpriteCountDown[1];
				Efftect_Sound_Controller.Instance.playClip(2, AudioType.SoundEffECt);
				break;
			case 3:
				CountDownNumber.sprite = ListSpriteCountDown[2];
				Efftect_Sound_Controller.Instance.playClip(3, AudioType.SoundEffECt);
				break;
			case 4:
				CountDownNumber.sprite = ListSpriteCountDown[3];
				Efftect_Sound_Controller.Instance.playClip(4, AudioType.SoundEffECt);
				break;
			case 5:
				CountDownNumber.sprite = ListSpriteCountDown[4];
				Efftect_Sound_Controller.Instance.playClip(5, AudioType.SoundEffECt);
				break;
		}
	}
}

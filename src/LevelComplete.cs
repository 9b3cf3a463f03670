/*
 * Holds the level-complete screen's references: reward data and a LevelReward, reward and progress
 * images with progress text, the normal, reward, complete, watch-video and lose-it panels, a
 * RewardNormal, cash spawn points with their parent, and the TotalCash display. Its public entry
 * points take a cash reward by amount, watch a video for all rewards, and load the next or lose-it
 * scene. Private hooks check reward unlocks, read reward data and animate the progress value and
 * image.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelComplete : MonoBehaviour
{
	/// <summary>
	/// Header draws a LEVEL REWARD DATA label above this field in the Unity Inspector.
	/// </summary>
	[SerializeField]
	[Header("LEVEL REWARD DATA")]
	private LevelRewardData levelRewardData;

	[SerializeField]
	private LevelReward levelReward;

	[SerializeField]
	private Image imgRewrad;

	[SerializeField]
	private Image imgRewardProcess;

	[SerializeField]
	private TMP_Text textProcess;

	private float processValue;

	private float InceaseValue;

	[SerializeField]
	private GameObject RewardNormalPanel;

	[SerializeField]
	private GameObject RewardPanel;

	[SerializeField]
	private GameObject RewardCompletePanel;

	[SerializeField]
	private GameObject WatchVideoGetAllPanel;

	[SerializeField]
	private GameObject Loseit;

	[SerializeField]
	private RewardNormal rewardNormal;

	[SerializeField]
	private Transform parentCash;

	[SerializeField]
	private Transform StartPos;

	[SerializeField]
	private Transform StartPosRewradX2Complete;

	[SerializeField]
	private Transform StartPosAllRewardComplete;

	[SerializeField]
	private TotalCash totalCash;

	private bool isClickOneTime;

	private void Awake()
	{
	}

	private void Update()
	{
	}

	public void GetCashReward(float amountCash)
	{
	}

	private void AtionGetAllReward()
	{
	}

	public void WatchVideoGetAllReward()
	{
	}

	private IEnumerator waitReward()
	{
		return null;
	}

	public void LoadSceneLoseIt()
	{
	}

	public void LoadScene()
	{
	}

	private void CheckRewardUnlock()
	{
	}

	private void GetReWardData()
	{
	}

	private void AnimProcessValue()
	{
	}

	private void AnimImageProcessReward()
	{
	}
}

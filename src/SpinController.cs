/*
 * Holds a spin arrow RectTransform, a minValue to maxValue range, a cash spawn parent and start
 * point, a TotalCash display, reward text and the spin button's Transform. It also keeps float
 * state for value, direction, Zvalue and reward, plus a click flag. GetCashReward is the public
 * entry point.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class SpinController : MonoBehaviour
{
	[SerializeField]
	private RectTransform arrow;

	[SerializeField]
	private float minValue;

	[SerializeField]
	private float maxValue;

	[SerializeField]
	private Transform parentCash;

	[SerializeField]
	private Transform StartPos;

	[SerializeField]
	private TotalCash totalCash;

	[SerializeField]
	private TMP_Text textRewardCash;

	[SerializeField]
	private Transform ButtonSpin;

	private float value;

	private float direction;

	private float Zvalue;

	private float reward;

	private bool isClickOneTime;

	private void Awake()
	{
	}

	private void Update()
	{
	}

	public void GetCashReward()
	{
	}

	private void DoActionGetCashReward()
	{
	}

	private void WatchVideoGetReward()
	{
	}

	private IEnumerator waitReward()
	{
		return null;
	}
}

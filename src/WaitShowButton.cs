/*
 * Keeps a button GameObject and a timeWait float, both set in the Inspector, with Start and a
 * waitShowButton coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WaitShowButton : MonoBehaviour
{
	[SerializeField]
	private GameObject ButtonWaitShow;

	[SerializeField]
	private float timeWait;

	private void Start()
	{
	}

	private IEnumerator waitShowButton()
	{
		return null;
	}
}

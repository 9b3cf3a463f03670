/*
 * Defines a MonoBehaviour for a replay button, with Awake and TapToReplay hooks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonTapToReplay : MonoBehaviour
{
	private void Awake()
	{
	}

	private void TapToReplay()
	{
	}
}

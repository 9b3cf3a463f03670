/*
 * References the next-level, spin and watch-video buttons and a SpinController, and exposes
 * DisableButton to other scripts.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardNormal : MonoBehaviour
{
	[SerializeField]
	private Button ButtonNextLevel;

	[SerializeField]
	private Button Spin;

	[SerializeField]
	private Button WatchVideo;

	[SerializeField]
	private SpinController spinController;

	public void DisableButton()
	{
	}
}

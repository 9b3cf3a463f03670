/*
 * Holds two inspector-assigned scene objects and a settings menu reference, plus a private boolean
 * flag that starts false.
 */
using UnityEngine;

public class ButtonMusic : MonoBehaviour
{
	[SerializeField] private GameObject MusicOn;
	[SerializeField] private GameObject MusicOff;
	[SerializeField] private SettingsMenuItems settingsMenuItems;
	bool isMuisicOn = false;

	private void Awake() { }

	public void ActionMusic() { }
	private void SetActive() { }
	void ActiveVibrate(bool actv) { }
}

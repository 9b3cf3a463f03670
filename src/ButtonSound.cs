/*
 * Keeps two inspector-assigned scene objects, a settings menu reference and a private boolean flag
 * initialized to false.
 */
using UnityEngine;

public class ButtonSound : MonoBehaviour
{
	[SerializeField] private GameObject SoundOn;
	[SerializeField] private GameObject SoundOff;
	[SerializeField] private SettingsMenuItems settingsMenuItems;
	bool isSoudOn = false;

	private void Awake() { }

	public void ActionSound() { }
	void SetActive() { }
	void ActiveVibrate(bool actv) { }
}

/*
 * Unity component with a public static instance and an Inspector-set RectTransform; ShowPopup
 * takes a parent and text, but its body is empty.
 */
using TMPro;
using UnityEngine;

public class PopupEffect : MonoBehaviour
{
	private void Awake()
	{
	}

	public void ShowPopup(Transform parent, string txtPopup)
	{
	}

	private void HidePopup()
	{
	}

	public static PopupEffect instance;

	[SerializeField]
	private RectTransform popupEffect;

	private RectTransform spawnPopup;

	private bool isShowing;
}

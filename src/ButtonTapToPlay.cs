using UnityEngine;
using UnityEngine.UI;

public class ButtonTapToPlay : MonoBehaviour
{
	[SerializeField]
	private GameObject ContentTop;

	/// <summary>
	/// Only this class can assign instance; other scripts can only read it.
	/// </summary>
	public static ButtonTapToPlay instance { get; private set; }

	private void Awake()
	{
		instance = this;
		GetComponent<Button>().onClick.AddListener(TapToPlay);
	}

	/// <summary>
	/// Starts a round: hides the top content, sets up the map and runs the countdown.
	/// </summary>
	private void TapToPlay()
	{
		ContentTop.SetActive(false);
		GamePlayController.instance.StartConfigMap();
		GamePlayController.instance.StartCoroutine(GamePlayController.instance.CountDown());
	}
}

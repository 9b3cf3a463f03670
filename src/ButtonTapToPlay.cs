using UnityEngine;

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
	}

	private void TapToPlay()
	{
	}
}

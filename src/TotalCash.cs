using Data;
using TMPro;
using UnityEngine;

public class TotalCash : MonoBehaviour
{
	[SerializeField]
	public TMP_Text textCash;

	/// <summary>
	/// OnEnable runs every time the object is activated, not only once.
	/// </summary>
	private void OnEnable()
	{
		CalculatorCash();
	}

	/// <summary>
	/// Shows the coins in short form.
	/// </summary>
	public void CalculatorCash()
	{
		textCash.text = Utils.BigNumberFormat(GameData.Coin());
	}
}

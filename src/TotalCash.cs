using TMPro;
using UnityEngine;

public class TotalCash : MonoBehaviour
{
	[SerializeField]
	private TMP_Text textCash;

	/// <summary>
	/// OnEnable runs every time the object is activated, not only once.
	/// </summary>
	private void OnEnable()
	{
	}

	public void CalculatorCash()
	{
	}
}

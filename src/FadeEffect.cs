/*
 * Fades the CanvasGroup on this object with DOTween each time the object is enabled: 0 to 1 when
 * _isFadeIn is set, otherwise 1 to 0.
 */
using DG.Tweening;
using UnityEngine;

public class FadeEffect : MonoBehaviour
{
	private void OnEnable()
	{
		this.Fader();
	}

	public void Fader()
	{
		if (this._isFadeIn)
		{
			base.GetComponent<CanvasGroup>().alpha = 0f;
			base.GetComponent<CanvasGroup>().DOFade(1f, this.fadeInAmount);
			return;
		}
		base.GetComponent<CanvasGroup>().alpha = 1f;
		base.GetComponent<CanvasGroup>().DOFade(0f, this.fadeOutAmount);
	}

	[SerializeField]
	private CanvasGroup fadePanel;

	/// <summary>
	/// Tween duration in seconds for the fade to 1; fadeOutAmount does the same for the fade to 0.
	/// </summary>
	[SerializeField]
	private float fadeInAmount;

	[SerializeField]
	private float fadeOutAmount;

	[SerializeField]
	private bool _isFadeIn;
}

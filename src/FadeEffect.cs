using DG.Tweening;
using UnityEngine;

/// <summary>
/// Needs a CanvasGroup on the same object. Fades run from OnEnable, so they replay each time the
/// object is activated.
/// </summary>
public class FadeEffect : MonoBehaviour
{
	private void OnEnable()
	{
		this.Fader();
	}

	public void Fader()
	{
		float num = 1f;
		float num2 = 0f;
		if (this._isFadeIn)
		{
			base.GetComponent<CanvasGroup>().alpha = 0f;
			base.GetComponent<CanvasGroup>().DOFade(num, this.fadeInAmount);
			return;
		}
		base.GetComponent<CanvasGroup>().alpha = 1f;
		base.GetComponent<CanvasGroup>().DOFade(num2, this.fadeOutAmount);
	}

	[SerializeField]
	private CanvasGroup fadePanel;

	[SerializeField]
	private float fadeInAmount;

	[SerializeField]
	private float fadeOutAmount;

	[SerializeField]
	private bool _isFadeIn;
}

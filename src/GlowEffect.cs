/*
 * Endlessly pulses this object's Image alpha between 0.25 and its starting alpha, 0.5 s each way.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GlowEffect : MonoBehaviour
{
	private void Start()
	{
		Image glow = base.GetComponent<Image>();
		glow.DOFade(0.25f, 0.5f).From().SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
	}
}

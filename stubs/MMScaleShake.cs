// Stand-in for the feedback plug-in's MMScaleShake component: a short scale shake through the tween stand-in.
using DG.Tweening;
using UnityEngine;

public class MMScaleShake : MonoBehaviour
{
    public float ShakeScale = 1.2f;
    public float ShakeDuration = 0.1f;

    public void Shake() => transform.DOScale(transform.localScale * ShakeScale, ShakeDuration).SetLoops(2, LoopType.Yoyo);
}

// Stand-in for the feedback plug-in's MMScaleShake component: a short scale shake through the tween stand-in.
using DG.Tweening;
using UnityEngine;

public class MMScaleShake : MonoBehaviour
{
    /// <summary>Grows the scale by a fifth and back, over 0.2 s.</summary>
    public void Shake() => transform.DOScale(transform.localScale * 1.2f, 0.1f).SetLoops(2, LoopType.Yoyo);
}

/*
 * On start, records the local position and a point highdistance higher, then loops a DOTween
 * sequence that moves up and back.
 */
using UnityEngine;
using DG.Tweening;

public class TutorialArrow : MonoBehaviour
{
    Vector3 originPos;
    Vector3 secondPos;
    [SerializeField]
    float highdistance;

    void Start()
    {
        DoActionTutorial();
    }

    void DoActionTutorial()
    {
        originPos = transform.localPosition;
        secondPos = new Vector3(transform.localPosition.x, transform.localPosition.y + highdistance, transform.localPosition.z);

        LoopUpAndDown();
    }

    void LoopUpAndDown()
    {
        Sequence sequence = DOTween.Sequence();
        // Each loop takes two seconds, one up and one down, so 100000 loops run for about 200000
        // seconds.
        sequence.Join(transform.DOLocalMove(secondPos, 1)).
                 Append(transform.DOLocalMove(originPos, 1))
                .SetLoops(100000);
    }
}

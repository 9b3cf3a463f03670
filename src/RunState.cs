/*
 * Animator state behaviour that, on each update frame, calls SetNextState, then RandomState, then
 * AlignToMove, in that order. It keeps a speed value and an EnemyAIController reference across
 * frames.
 */
using DG.Tweening;
using UnityEngine;

public class RunState : StateMachineBehaviour
{
    private float speed;
    private EnemyAIController enemyAIController;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        SetNextState(animator);
        RandomState();
        AlignToMove(animator);
    }

    private void SetNextState(Animator animator) { }

    private void RandomState() { }

    private void AlignToMove(Animator animator) { }
}

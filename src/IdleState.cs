/*
 * Animator state behaviour that calls IdleStateCountDown on every update frame of its state;
 * timeIdle is a float kept on the behaviour between updates.
 */
using UnityEngine;

public class IdleState : StateMachineBehaviour
{
    private float timeIdle;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        IdleStateCountDown(animator);
    }

    private void IdleStateCountDown(Animator animator)
    {
    }
}

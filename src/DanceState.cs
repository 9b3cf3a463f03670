/*
 * Animator state behaviour that calls ActionNewTurn on every update frame while its state is
 * active, keeping an EnemyAIController field between frames.
 */
using UnityEngine;

public class DanceState : StateMachineBehaviour
{
    private EnemyAIController enemyAIController;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        ActionNewTurn(animator);
    }

    void ActionNewTurn(Animator animator)
    {

    }
}

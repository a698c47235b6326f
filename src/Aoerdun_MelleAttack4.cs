using UnityEngine;

public class Aoerdun_MelleAttack4 : StateMachineBehaviour
{
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("melee", false);
        // next2 is false on the entry frame only, because OnStateUpdate sets it true again on
        // every later frame.
        animator.SetBool("next2", false);
    }

    // OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("next2", true);

    }

}

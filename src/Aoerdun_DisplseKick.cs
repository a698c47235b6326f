using UnityEngine;

public class Aoerdun_DisplseKick : StateMachineBehaviour
{
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // TurnAixsAnimation is looked up for each call and must be on the Animator's object.
        // TurnDirClose_1 runs before TurnDir_1.
        animator.gameObject.GetComponent<TurnAixsAnimation>().TurnDirClose_1();
        animator.gameObject.GetComponent<TurnAixsAnimation>().TurnDir_1();
    }

 
    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

  
}

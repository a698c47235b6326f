using UnityEngine;

public class Aoerdun_MelleAttack1 : StateMachineBehaviour
{
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("melee", false);
        // Only kickNum 0 leads on to a kick. Any other value, including a negative one, ends in
        // dispose.
        if (animator.GetInteger("kickNum") == 0)
        {
            animator.SetBool("kick", true);
        }
        else
        {
            animator.SetBool("dispose", true);
        }
       
    }
  
}

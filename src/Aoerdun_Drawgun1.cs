using UnityEngine;

public class Aoerdun_Drawgun1 : StateMachineBehaviour
{
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // drawGun is cleared as soon as the draw starts, and shootRifle is queued next.
        animator.SetBool("drawGun", false);
        animator.SetBool("shootRifle", true);
    }

  
}

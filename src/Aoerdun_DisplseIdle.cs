using UnityEngine;

public class Aoerdun_DisplseIdle : StateMachineBehaviour
{
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("dispose", false);
        // Only state 0 uses the disNum sequence. Any other state always picks circleWave.
        if (animator.GetInteger("state")== 0)
        {
            // disNum steps from 0 to 1 to 2: the first visit draws the gun, the second starts the
            // circle wave, and later visits pick one of the two. Aoerdun_start1 watches for disNum
            // 2.
            if (animator.GetInteger("disNum") == 0)
            {
                animator.SetInteger("disNum",1);
                animator.SetBool("drawGun", true);
             }
            else if (animator.GetInteger("disNum") == 1)
            {
                animator.SetInteger("disNum", 2);
                animator.SetBool("circleWave", true);
            }
            else if (animator.GetInteger("disNum") >= 2)
            {

                // The int form of Random.Range excludes 100, so 0 to 99 gives an even split.
                if (Random.Range(0, 100) < 50)
                {
                    animator.SetBool("drawGun", true);
                }
                else
                {
                    animator.SetBool("circleWave", true);
                }
               
            }
        }else
            animator.SetBool("circleWave", true);
    }
    // OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
}

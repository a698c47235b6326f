/*
 * Chooses the next action when the state is entered, by clearing idle and setting one animator
 * flag: turn_state2 for a phase switch, melee, kick or dash. The choice depends on distance to the
 * player and on the disNum, kickNum and state parameters.
 */
using UnityEngine;

public class Aoerdun_start1 : StateMachineBehaviour
{
    private Transform playPos;
    //状态开始时状态机调用的OnStateEnter
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //写入玩家位置
        animator.SetBool("idle", false);
        playPos = Singleton<Player>.Instance.transform;

        float distance = Vector3.Distance(playPos.position, animator.gameObject.transform.position);
        // The phase switch comes first. Once disNum reaches 2 (set by Aoerdun_DisplseIdle) while
        // state is 0, state becomes 2, so this branch fires only once.
        if (animator.GetInteger("disNum") == 2 && animator.GetInteger("state")==0)
        {
            animator.SetBool("turn_state2", true);
            animator.SetInteger("state", 2);
        }// 近战攻击 
        else if (distance < 4)
        {
            // Within 4 units, kickNum 2 gives a 50/50 roll between melee and, only in state 0,
            // kick; in other states both outcomes are melee. Any other kickNum always gives melee.
            if (animator.GetInteger("kickNum") == 2)
            {
                if (Random.Range(0, 100) < 50)
                {
                    animator.SetBool("melee", true);
                }
                else
                {
                    if (animator.GetInteger("state") == 0)
                    {
                        animator.SetBool("kick", true);
                    }
                    else
                    {
                        animator.SetBool("melee", true);
                    }
                }
            }
            else
            {
                animator.SetBool("melee", true);
            }
        }
        else
        {
            // At 4 units or more the object dashes instead.
            animator.SetBool("dash", true);
        }
    }

    //动画状态中调用的OnStateUpdate
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

}

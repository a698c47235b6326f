/*
 * Enemy animator state that only aims: on entry it either resets a pending 6 to 0 or writes a code
 * from 1 to 5 for the player's direction. On exit it changes a non-zero code to 6 and a 6 to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class WuShiAttack_dispose : StateMachineBehaviour
{
    /// <summary>
    /// The leading space is part of the parameter name that is looked up on the animator.
    /// </summary>
    public string name_s = " walk_Num";

    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //判断修改方向
        if (animator.GetInteger(name_s) == 6)
        {
            animator.SetInteger(name_s, 0);
        }
        else
        {
            Vector3 player_dic = Singleton<Player>.Instance.transform.position - animator.transform.position;
            // The angle from the object's down axis (-up) to the player, between 0 and 180
            // degrees.
            float angle = Vector3.Angle(-animator.transform.up, player_dic);
            // Sector edges at 22.5, 67.5, 112.5 and 157.5 degrees. For example, 130 degrees falls
            // in (112.5, 157.5] and gives code 4.
            if (angle <= 180 && angle > 157.5f)
            {
                animator.SetInteger(name_s, 5);
            }
            else if (angle <= 157.5f && angle > 112.5f)
            {
                animator.SetInteger(name_s, 4);
            }
            else if (angle <= 112.5f && angle > 67.5f)
            {
                animator.SetInteger(name_s, 3);
            }
            else if (angle <= 67.5f && angle > 22.5f)
            {
                animator.SetInteger(name_s, 2);
            }
            else if (angle <= 22.5f && angle > 0.0f)
            {
                animator.SetInteger(name_s, 1);
            }
        }
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Trace: a stored 3 becomes 6 here, so the next entry only clears it to 0.
        if (animator.GetInteger(name_s) == 6)
        {
            animator.SetInteger(name_s, 0);
        }
        else if (animator.GetInteger(name_s) != 0)
        {
            animator.SetInteger(name_s, 6);
        }
    }
}

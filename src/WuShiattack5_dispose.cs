using UnityEngine;

/// <summary>
/// Counts entries into the repeated attack-5 state. Entries decrement reNum to 4, 3, 2, 1 and each
/// re-aims; the entry that reaches 0 sets "walk" and resets to 5.
/// </summary>
public class WuShiattack5_dispose : StateMachineBehaviour
{
    /// <summary>
    /// The leading space is part of the Animator parameter name.
    /// </summary>
    public string name_s = " attack5Contiun_Num";
    public int reNum = 5;
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        reNum--;
        if (reNum <= 0)
        {
            animator.SetBool("walk", true);
            reNum = 5;
            // Sector 0 marks the switch to walking.
            animator.SetInteger(name_s, 0);
        }
        else
        {
            // Re-aims with the same 45° sectors as the run state.
            var dir = Singleton<Player>.Instance.transform.position - animator.transform.position;
            var an = Vector3.Angle(-animator.transform.up, dir);
            if (an <= 180 && an > 157.5)
            {
                animator.SetInteger(name_s, 5);

            }
            else if (an <= 157.5 && an > 112.5)
            {
                animator.SetInteger(name_s, 4);

            }
            else if (an <= 112.5 && an > 67.5)
            {
                animator.SetInteger(name_s, 3);

            }

            else if (an <= 67.5 && an > 22.5)
            {
                animator.SetInteger(name_s, 2);
            }
            else if (an <= 22.5 && an > 0)
            {
                animator.SetInteger(name_s, 1);

            }
        }
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("run", false);
        animator.SetBool("walk", false);
    }
}

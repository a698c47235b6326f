/*
 * Enemy animator state that, on entry, randomly picks the next attack or walk and stores which way
 * the player lies as a code in the integer parameter named by name_s. On exit a non-zero code
 * becomes 6, and a 6 makes the next entry reset to 0 instead of aiming.
 */
using UnityEngine;
using UnityEngine.UI;

public class WuShiAttack6_dispose : StateMachineBehaviour
{
    /// <summary>
    /// Must match the animator's parameter name exactly, including the leading space.
    /// </summary>
    public string name_s = " walk_Num";

    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //判断下一步动作
        int i = Random.Range(0, 100);
        // Random.Range with ints excludes the upper bound, so i is 0 to 99: 0–39 gives attack7
        // (40%), 40–79 attack5 (40%), 80–99 walk (20%).
        if (i < 40)
        {
            animator.SetBool("attack7", true);
        }
        else if (i < 80)
        {
            animator.SetBool("attack5", true);
        }
        else
        {
            animator.SetBool("walk", true);
        }
        //判断修改方向
        if (animator.GetInteger(name_s) == 6)
        {
            animator.SetInteger(name_s, 0);
        }
        else
        {
            Vector3 player_dic = Singleton<Player>.Instance.transform.position - animator.transform.position;
            float angle = Vector3.Angle(-animator.transform.up, player_dic);
            // Vector3.Angle returns 0 to 180 degrees from the object's down axis, split into five
            // sectors around 180, 135, 90, 45 and 0 (codes 5 to 1). For example, 100 degrees gives
            // 3. Exactly 0 matches nothing and leaves the code unchanged.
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
        // Trace: entry sets 2, exit turns it into 6, the next entry clears it to 0, exit leaves 0,
        // and the entry after that aims again.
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

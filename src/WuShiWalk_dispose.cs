/*
 * Picks the next move each time its animator state is entered. Once the walk_time float reaches
 * time, it sets one of four attack bools with equal odds, also sets attack5Contiun when hp is
 * below 0.2, and resets walk_time, walk_Num and walkNum. Until then it sets walk_Num to a
 * direction bucket from 1 to 5, using the same angle bands as the run behaviour. Exiting clears
 * attack4Run, attack6, run and attack5Contiun.
 */
using UnityEngine;

public class WuShiWalk_dispose : StateMachineBehaviour
{
    public int walkNum = 5;
    /// <summary>
    /// Threshold for the walk_time animator float; this class never advances walk_time, only resets
    /// it.
    /// </summary>
    public float time = 2;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        walkNum--;
        if (animator.GetFloat("walk_time") >= time)
        {
            if (Singleton<SceneGameControl>.Instance.monsterData.GetComponent<IDataObj>().GetHp() < 0.2f)
            {
                animator.SetBool("attack5Contiun", true);

            }
            // Random.Range with int arguments excludes the upper bound, so num is 0 to 99 and each
            // branch gets 25 values: 0-24 attack7, 25-49 attack6, 50-74 attack4Run, 75-99 attack1.
            var num = Random.Range(0, 100);
            if (num < 25)
            {
                animator.SetBool("attack7", true);

            }
            else if (num < 50)
            {
                animator.SetBool("attack6", true);

            }
            else if (num < 75)
            {
                animator.SetBool("attack4Run", true);

            }
            else
            {
                animator.SetBool("attack1", true);

            }
            animator.SetFloat("walk_time", 0);
            animator.SetInteger("walk_Num", 0);
            walkNum = 5;
        }
        else
        {
            var dir = Singleton<Player>.Instance.transform.position - animator.transform.position;
            var an = Vector3.Angle(-animator.transform.up, dir);
            if (an <= 180 && an > 157.5)
            {
                animator.SetInteger("walk_Num", 5);

            }
            else if (an <= 157.5 && an > 112.5)
            {
                animator.SetInteger("walk_Num", 4);

            }
            else if (an <= 112.5 && an > 67.5)
            {
                animator.SetInteger("walk_Num", 3);

            }

            else if (an <= 67.5 && an > 22.5)
            {
                animator.SetInteger("walk_Num", 2);
            }
            else if (an <= 22.5 && an > 0)
            {
                animator.SetInteger("walk_Num", 1);

            }
        }
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("attack4Run", false);
        animator.SetBool("attack6", false);
        animator.SetBool("run", false);
        animator.SetBool("attack5Contiun", false);
    }
}

/*
 * Picks the next move each time its animator state is entered. Within 5 units of the player it
 * sets one of four attack bools with even odds, choosing the pair by whether the monster's hp is
 * below 0.5, and zeroes the integer named by name_s. Farther away it sets that integer to a
 * direction bucket from 1 to 5. Leaving the state clears the four attack bools so a choice does
 * not carry over.
 */
using UnityEngine;

public class WuShiRun_dispose : StateMachineBehaviour
{
    /// <summary>
    /// Used as given as the animator integer parameter name; it can be changed per state in the
    /// inspector.
    /// </summary>
    public string name_s = " run_Num";
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        var distance = Vector3.Distance(Singleton<Player>.Instance.transform.position, animator.gameObject.transform.position);
        if (distance < 5)
        {
            Debug.Log(Singleton<SceneGameControl>.Instance.monsterData.GetComponent<IDataObj>().GetHp());
            if (Singleton<SceneGameControl>.Instance.monsterData.GetComponent<IDataObj>().GetHp() < 0.5f)
            {
                if (Random.Range(0, 100) < 50)
                {
                    animator.SetBool("attack5Contiun", true);

                }
                else
                {
                    animator.SetBool("attack7", true);

                }

            }
            else
            {
                if (Random.Range(0, 100) < 50)
                {
                    animator.SetBool("attack1", true);

                }
                else
                {
                    animator.SetBool("attack5", true);

                }

            }
            animator.SetInteger(name_s, 0);
        }
        else
        {
            var dir = Singleton<Player>.Instance.transform.position - animator.transform.position;
            // Angle from the down axis runs 0 to 180, so player straight below gives 0 and
            // straight above gives 180; 120 falls in 112.5 to 157.5 and sets 4. Exactly 0 matches
            // no branch and leaves the integer unchanged.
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
        animator.SetBool("attack5Contiun", false);
        animator.SetBool("attack5", false);
        animator.SetBool("attack7", false);
        animator.SetBool("attack1", false);
    }
}

using UnityEngine;

public class Aoerdun_Dash : StateMachineBehaviour
{
    public float speed = 5;
    public float time = 7;
    public float timeTemp = 0;
    public bool is_update = false;
    Transform playPos;
    Vector3 v;
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        is_update = true;
        playPos = Singleton<Player>.Instance.transform;
        // v points from the player to the boss, so subtracting it moves the boss toward the
        // player. At speed 5 and a 0.02 s frame, that is 0.1 units.
        v = (animator.gameObject.transform.position - playPos.position).normalized;
        animator.gameObject.transform.position -= v *Time.deltaTime* speed;
    }

    // OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        v = (animator.gameObject.transform.position - playPos.position).normalized;
        float dis = Vector3.Distance(playPos.position, animator.gameObject.transform.position);
        timeTemp += Time.deltaTime;
        animator.gameObject.transform.position -= v * Time.deltaTime * speed;
        // Within 5 units the dash ends and melee is cleared. timeTemp only resets here or on
        // dashShoot, so it carries over between dashes otherwise.
        if (dis<5)
        {
            timeTemp = 0;
            animator.SetBool("dash", false);
            is_update = false;
            animator.SetBool("melee", false);
            return;
        }else if(timeTemp >= time && animator.GetInteger("state") == 0)
        {
            timeTemp = 0;
            animator.SetBool("dashShoot", true);
        }
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        v = (animator.gameObject.transform.position - playPos.position).normalized;
        animator.gameObject.transform.position -= v * Time.deltaTime * speed;
    }
}

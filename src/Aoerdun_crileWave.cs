/*
 * Clears circleAfter on entering the state, then sets it each time the update frames add up to
 * time seconds, restarting the count after every trigger.
 */
using UnityEngine;

public class Aoerdun_crileWave : StateMachineBehaviour
{
    //声明时间
    private float timeTemp;
    //状态开始时状态机调用的OnStateEnter
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        //将动画状态机中对应参数变为false
        animator.SetBool("circleAfter", false);
    }

    public float time = 3f;
    //动画状态中调用的OnStateUpdate
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

        // timeTemp is not reset on enter, so time left over from an earlier stay counts toward the
        // next trigger.
        timeTemp += Time.deltaTime;
        if (timeTemp >= time) 
        {
            timeTemp = 0;
            animator.SetBool("circleAfter", true);
        }
    }

    
}

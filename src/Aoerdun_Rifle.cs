/*
 * Counts time in a rifle animation state and keeps the running total in the GunR_time float
 * parameter, so time left from an earlier stay carries over. Once it reaches time seconds, laser
 * is set. Each frame it also clears GunR_Num when the player leaves the angle band (ar.y, ar.x]
 * measured from the object's downward axis.
 */
using UnityEngine;

public class Aoerdun_Rifle : StateMachineBehaviour
{
    //声明时间
    private float timeTemp;
    public Vector2 ar;
    //状态开始时状态机调用的OnStateEnter
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //读取上一次的计时
        timeTemp = animator.GetFloat("GunR_time");
    }

    public float time = 3f;
    //动画状态中调用的OnStateUpdate
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        timeTemp += Time.deltaTime;
        //给时间计时增加
        animator.SetFloat("GunR_time", timeTemp);

        // The timer is zeroed both locally and in GunR_time, so the next laser comes after another
        // full time seconds.
        if (timeTemp >= time)
        {
            timeTemp = 0;
            animator.SetFloat("GunR_time", 0f);
            animator.SetBool("laser", true);
        }

        Vector3 dir = Singleton<Player>.Instance.transform.position - animator.transform.position;
        float angle = System.Math.Abs(Vector3.Angle(-animator.transform.up, dir));
        // For example, ar = (180, 157.5) keeps GunR_Num only while the player is more than 157.5
        // degrees from the downward axis.
        if (!(angle <= ar.x && angle > ar.y))
        {
            animator.SetInteger("GunR_Num",0);
        }

    }

   
}

/*
 * Steps the object toward the player at speed units per second on entry, on each update and on
 * exit, recomputing the direction each time. Every update clears dashShoot, and is_update is set
 * on entry and cleared on every update.
 */
using UnityEngine;

public class Aoerdun_walkPistol : StateMachineBehaviour
{
    private Transform playPos;
    //速度
    public float speed = 5f;
    //方向
    private Vector3 v;
   

    //声明时间
    private float timeTemp;
    public float time = 7f;

    public bool is_update;


    //状态开始时状态机调用的OnStateEnter
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //写入玩家位置
        playPos = Singleton<Player>.Instance.transform;
        // playPos holds the player's transform itself, not a copy of its position, so later calls
        // see where the player is now.
        v = (animator.gameObject.transform.position - playPos.position).normalized;
        animator.gameObject.transform.position -= v * Time.deltaTime * speed;
        is_update = true;
    }

    //动画状态中调用的OnStateUpdate
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //向玩家移动
        v = (animator.gameObject.transform.position - playPos.position).normalized;
        animator.gameObject.transform.position -= v * Time.deltaTime * speed;
        // Only within 1.5 units is idle also set; the two branches otherwise do the same thing.
        if (Vector3.Distance(playPos.position, animator.gameObject.transform.position)<1.5f)
        {
            animator.SetBool("dashShoot", false);
            animator.SetBool("idle", true);
            is_update = false;
        }
        else
        {
            is_update = false;
            animator.SetBool("dashShoot", false);
        }
    }

    //动画结束时调用的OnStateExit
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // The exit step adds one more frame-sized move toward the player.
        v = (animator.gameObject.transform.position - playPos.position).normalized;
        animator.gameObject.transform.position -= v * Time.deltaTime * speed;
    }
}

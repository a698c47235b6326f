/*
 * Moves the object along a fixed line toward where the player stood when the state began. The
 * per-frame speed is read from the curve ac at the seconds since entry. Movement halts while the
 * object is outside the box from 1 to boundPos on x and y.
 */
using UnityEngine;

public class Aoerdun_kickMove : StateMachineBehaviour
{
    private Transform playPos;
    //速度
    public float speed =5f;
    //方向
    private Vector3 v;
    //声明时间
    private float timeTemp;
    //声明曲线
    public AnimationCurve ac;
    public float time=5f;

    //状态开始时状态机调用的OnStateEnter
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //写入玩家位置
        timeTemp = 0;
        playPos = Singleton<Player>.Instance.transform;
        // v points from the player to the object, so subtracting it below moves toward the player.
        // It is fixed here, so later player movement does not steer the kick.
        v = (animator.gameObject.transform.position - playPos.position).normalized;
    }

    //动画状态中调用的OnStateUpdate
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // The curve value acts as units per second; a curve that drops to 0 ends the movement even
        // while the state continues.
        float x = ac.Evaluate(timeTemp);

        //判断是否到达边界
        Vector3 v_c = Singleton<SceneGameControl>.Instance.boundPos.transform.position;
        // Outside the box x is zeroed, so that frame adds no movement and the object is not pushed
        // back inside.
        if (animator.gameObject.transform.position.x < 1 || animator.gameObject.transform.position.y < 1 ||
            animator.gameObject.transform.position.x > v_c.x || animator.gameObject.transform.position.y > v_c.y)
        {
            x = 0;
        }

        //模拟跳动位置
        animator.gameObject.transform.position -= v * Time.deltaTime * x;
        timeTemp += Time.deltaTime;
    }

    //动画结束时调用的OnStateExit
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

    }
}

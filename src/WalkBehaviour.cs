/*
 * Walks the object by a fixed vector v at speed units per second while the state runs. Elapsed
 * time is shared through the walk_time float, so it adds up across entries. The walk ends by
 * zeroing the integer parameter named by name_s when the timer reaches time, when the player
 * leaves the angle band (ar.y, ar.x] around the downward axis, or on exit.
 */
using UnityEngine;

public class WalkBehaviour : StateMachineBehaviour
{
    private Transform playPos;
    public float speed = 5f;
    /// <summary>
    /// The string is used exactly as written, leading space included, as the animator integer
    /// parameter name.
    /// </summary>
    public string name_s = " walk_Num";
    public Vector3 v;
    /// <summary>
    /// v_t is the per-entry copy of v, so mirroring its x never changes v itself between entries.
    /// </summary>
    private Vector3 v_t;

    public Vector2 ar;

    //声明时间
    private float timeTemp;

    public float time = 2;
    //状态开始时状态机调用的OnStateEnter
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //读取上一次的计时
        timeTemp = animator.GetFloat("walk_time");
        //写入速度
        v_t = v;
        //写入玩家位置
        playPos = Singleton<Player>.Instance.transform;
        // The x step is mirrored when the player is to the left of the boss, except for walks 1 and 5.
        if (playPos.position.x < animator.gameObject.transform.position.x)
        {
            if (animator.GetInteger(name_s) != 1&& animator.GetInteger(name_s) != 5)
            {
                v_t.x *= -1;
            }
        }
    }

    //动画状态中调用的OnStateUpdate
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        timeTemp += Time.deltaTime;
        animator.SetFloat("walk_time", timeTemp);
        // Within this class walk_time only grows. Once it passes time, every later frame,
        // including on later entries, zeroes the walk parameter.
        if (timeTemp >=time)
        {
            animator.SetInteger(name_s, 0);
        }
        //模拟移动位置
        animator.gameObject.transform.position += v_t * Time.deltaTime* speed;

        Vector3 dir = Singleton<Player>.Instance.transform.position - animator.transform.position;
        float angle = System.Math.Abs(Vector3.Angle(-animator.transform.up, dir));
        // For example, ar = (180, 135) keeps walking only while the player is more than 135
        // degrees from the downward axis.
        if (!(angle <= ar.x && angle > ar.y))
        {
            animator.SetInteger(name_s, 0);
        }
    }

    //动画结束时调用的OnStateExit
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Zeroing on exit means a new walk needs the parameter set again.
        animator.SetInteger(name_s, 0);
    }
}

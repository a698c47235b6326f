/*
 * Player shield-raise animator state. While the state is active it shows the Player's
 * shield_ef_ahead effect. Each frame it keeps "ps" true while the scene shield flag is set and
 * "ps_af" true otherwise, so exactly one of the two is on.
 */
using UnityEngine;
using UnityEngine.UI;
using Cinemachine;
public class PlayerBehavori_shieldAhead : StateMachineBehaviour
{
    public GameObject shield_ahead;
    /// <summary>
    /// 角色举起盾牌时动画判断
    /// </summary>
    /// <param name="animator"></param>
    /// <param name="stateInfo"></param>
    /// <param name="layerIndex"></param>
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //显示特效
        Singleton<Player>.Instance.shield_ef_ahead.SetActive(true);
        // Clears a leftover "ps_af" from an earlier state before the first update sets it again.
        animator.SetBool("ps_af", false);
    }
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //盾牌事件判断
        if (!Singleton<SceneGameControl>.Instance.is_playerShield)
        {
            animator.SetBool("ps_af", true);
            animator.SetBool("ps", false);
        }
        else
        {
            animator.SetBool("ps_af", false);
            animator.SetBool("ps", true);
        }
    }
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //隐藏特效
        Singleton<Player>.Instance.shield_ef_ahead.SetActive(false);
        // Both bools are reset on exit so the next state starts with neither set.
        animator.SetBool("ps_af", false);
        animator.SetBool("ps", false);
    }
}

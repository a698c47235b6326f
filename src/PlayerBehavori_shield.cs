/*
 * Player shield-hold animator state: entering shows the Player's shield_ef object and clears
 * "next1", each frame it sets "ps_af" once the scene shield flag drops or ward runs out, and
 * exiting hides the effect and clears "ps_af".
 */
using UnityEngine;
using UnityEngine.UI;
using Cinemachine;
public class PlayerBehavori_shield : StateMachineBehaviour
{
    /// <summary>
    /// 角色维持盾牌时动画判断
    /// </summary>
    /// <param name="animator"></param>
    /// <param name="stateInfo"></param>
    /// <param name="layerIndex"></param>
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        Singleton<Player>.Instance.shield_ef.SetActive(true);
        animator.SetBool("next1", false);
    }
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //盾牌事件判断
        if (!Singleton<SceneGameControl>.Instance.is_playerShield)
        {
            animator.SetBool("ps_af", true);
        }
        else if (Singleton<Player>.Instance.gameObject.GetComponent<PlayerDate>().ward <= 0.0f)
        {
            animator.SetBool("ps_af", true);
        }
    }
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        Singleton<Player>.Instance.shield_ef.SetActive(false);
        animator.SetBool("ps_af", false);
    }
}

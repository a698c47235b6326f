/*
 * Player idle animator state that hands off to other states through bools: each frame it sets
 * "run" when a WASD key is held or the scene's move flag is on, and "ps_ah_i" when the shield flag
 * is on and PlayerDate ward exceeds 1.0.
 */
using UnityEngine;
using UnityEngine.UI;
using Cinemachine;

public class PlayerBehavori_idle : StateMachineBehaviour
{
    //状态机动画播放后 移动设置
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("run", false);
    }
    //状态机动画播发时 移动和自身时间判断
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex){
        if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.D) || Singleton<SceneGameControl>.Instance.is_playerMove)
        {
            animator.SetBool("run", true);
        }
        //盾牌系统
        if (Singleton<SceneGameControl>.Instance.is_playerShield && Singleton<Player>.Instance.gameObject.GetComponent<PlayerDate>().ward > 1.0f)
        {
            //角色维持盾牌动画
            animator.SetBool("ps_ah_i", true);
        }
    }
    //状态机动画时间结束后 状态设置
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Cleared on exit so the flag starts false the next time idle is entered.
        animator.SetBool("ps_ah_i", false);
    }
}

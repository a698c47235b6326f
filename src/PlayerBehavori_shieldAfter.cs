/*
 * Player state after the shield is lowered, which picks the next state through bools. Held WASD or
 * the move flag sets "next1" toward walking; otherwise "idle", "next1" and "next2" are all set. A
 * renewed shield request with ward above 1.0 sets "next3" and clears "next1" and "next2".
 */
using UnityEngine;
using UnityEngine.UI;
using Cinemachine;

public class PlayerBehavori_shieldAfter : StateMachineBehaviour
{
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("next1", false);
        animator.SetBool("next2", false);
    }
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //角色持久盾牌动作判断
        //角色持久盾牌回到待机动作/走路动作

        if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.D) || Singleton<SceneGameControl>.Instance.is_playerMove)
        {
            //走路
            animator.SetBool("next1", true);
        }
        else
        {
            //待机
            animator.SetBool("idle", true);
            animator.SetBool("next1", true);
            animator.SetBool("next2", true);
        }
        //盾牌系统
        if (Singleton<SceneGameControl>.Instance.is_playerShield && Singleton<Player>.Instance.gameObject.GetComponent<PlayerDate>().ward > 1.0f)
        {
            //角色维持盾牌动画
            animator.SetBool("next3", true);
            // This check runs after the walk/idle branch in the same update, so when shielding is
            // requested its cleared flags override whatever that branch just set.
            animator.SetBool("next1", false);
            animator.SetBool("next2", false);
        }
    }
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("idle", false);
        animator.SetBool("next3", false);
    }
}

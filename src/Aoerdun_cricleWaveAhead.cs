/*
 * Declares an animation state behaviour whose enter, update and exit callbacks have empty bodies.
 * Entering this state changes no animator parameters or positions.
 */
using UnityEngine;


public class Aoerdun_cricleWaveAhead : StateMachineBehaviour
{
    private Transform playPos;

    public float dis;

    //状态开始时状态机调用的OnStateEnter
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }



    //动画状态中调用的OnStateUpdate
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

    //动画结束时调用的OnStateExit
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
}

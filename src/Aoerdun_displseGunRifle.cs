/*
 * On entering the state, picks GunR_Num from the angle between the object's downward axis and the
 * direction to the player. The 0 to 180 degree range is split into bands of 22.5 and 45 degrees.
 */
using UnityEngine;

public class Aoerdun_displseGunRifle : StateMachineBehaviour
{
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        Vector3 dir = Singleton<Player>.Instance.transform.position - animator.transform.position;
        float angle = System.Math.Abs(Vector3.Angle(- animator.transform.up, dir));
        // Bands are: over 157.5 gives 5; 112.5 to 157.5 gives 4; 67.5 to 112.5 gives 1; 22.5 to
        // 67.5 gives 2; above 0 up to 22.5 gives 3. For example, 90 degrees sets 1. An angle of
        // exactly 0 matches no band and leaves GunR_Num unchanged.
        if (angle <= 180 && angle > 180 - 22.5f)
        {
            animator.SetInteger("GunR_Num",5);
        }
        else if (angle <= 180 - 22.5f && angle > 180 - 45f-22.5f)
        {
            animator.SetInteger("GunR_Num", 4);
        }
        else if (angle <= 180 - 45f - 22.5f && angle > 45f + 22.5f)
        {
            animator.SetInteger("GunR_Num", 1);
        }
        else if (angle <= 45f + 22.5f && angle > 22.5)
        {
            animator.SetInteger("GunR_Num", 2);
        }
        else if (angle <= 22.5 && angle > 0)
        {
            animator.SetInteger("GunR_Num", 3);
        }
    }

}

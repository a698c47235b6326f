using UnityEngine;

public class Aoerdun_displseGunRifle : StateMachineBehaviour
{
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        Vector3 lo = Singleton<Player>.Instance.transform.position - animator.transform.position;
        float a = System.Math.Abs(Vector3.Angle(- animator.transform.up, lo));
        // Vector3.Angle gives 0 to 180. Above 157.5 sets 5, 112.5 to 157.5 sets 4, 67.5 to 112.5
        // sets 1, 22.5 to 67.5 sets 2, and up to 22.5 sets 3. Exactly 0 sets nothing.
        if (a <= 180 && a > 180 - 22.5f)
        {
            animator.SetInteger("GunR_Num",5);
        }
        else if (a <= 180 - 22.5f && a > 180 - 45f-22.5f)
        {
            animator.SetInteger("GunR_Num", 4);
        }
        else if (a <= 180 - 45f - 22.5f && a > 45f + 22.5f)
        {
            animator.SetInteger("GunR_Num", 1);
        }
        else if (a <= 45f + 22.5f && a > 22.5)
        {
            animator.SetInteger("GunR_Num", 2);
        }
        else if (a <= 22.5 && a > 0)
        {
            animator.SetInteger("GunR_Num", 3);
        }
    }

}

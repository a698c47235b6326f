/*
 * Moves the player_l object each frame from the WASD keys and from SceneGameControl.playerDir.
 * Pressing Space with a movement key gives a one-off 10-unit jump on that axis. The idle and
 * ps_ah_d flags are updated from movement and the shield state, and both are cleared on exit. The
 * player object is fetched on enter, so update depends on OnStateEnter having run first.
 */
using UnityEngine;

public class PlayerBehavori_dash : StateMachineBehaviour
{
    public float speed;

    public GameObject player_l;
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //获取玩家
        player_l = Singleton<Player>.Instance.player_l;
    }

    // OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //进行模拟器键盘调控
        if (Input.GetKey(KeyCode.A))
        {
            //速度冲刺
            if (Input.GetKeyDown(KeyCode.Space))
            {
                // GetKeyDown is true only on the frame Space goes down. Holding A and tapping
                // Space jumps 10 units left once, replacing that frame's normal step. On that
                // frame shockDir is left as it was.
                player_l.gameObject.transform.position += new Vector3(-10, 0, 0);
            }
            else
            {
                // Every normal keyboard step zeroes PlayerEvent.shockDir before moving.
                Singleton<PlayerEvent>.Instance.shockDir = Vector2.zero;
                player_l.gameObject.transform.position += new Vector3(-1, 0, 0) * Time.deltaTime * speed;

            }

        }
        else if (Input.GetKey(KeyCode.D))
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                player_l.gameObject.transform.position += new Vector3(10, 0, 0);
            }
            else
            {
                Singleton<PlayerEvent>.Instance.shockDir = Vector2.zero;
                player_l.gameObject.transform.position += new Vector3(1, 0, 0)*Time.deltaTime * speed;
            }
        }
        // The vertical check is a separate if from the horizontal one, so diagonal keys move on
        // both axes. For example, A with W adds (-1, 1) * deltaTime * speed. A wins over D and W
        // over S when both are held.
        if (Input.GetKey(KeyCode.W))
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                player_l.gameObject.transform.position += new Vector3(0, 10, 0);
            }
            else
            {
                Singleton<PlayerEvent>.Instance.shockDir = Vector2.zero;
                player_l.gameObject.transform.position += new Vector3(0, 1, 0) * Time.deltaTime * speed;
            }
        }
        else if (Input.GetKey(KeyCode.S))
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                player_l.gameObject.transform.position += new Vector3(0, -10, 0);
            }
            else
            {
                Singleton<PlayerEvent>.Instance.shockDir = Vector2.zero;
                player_l.gameObject.transform.position += new Vector3(0, -1, 0) * Time.deltaTime * speed;
            }
        }


        // playerDir movement is added on top of any keyboard step, so both can apply in the same
        // frame.
        if (Singleton<SceneGameControl>.Instance.is_playerMove)
        {
            Singleton<PlayerEvent>.Instance.shockDir = Vector2.zero;
            player_l.gameObject.transform.position += new Vector3(Singleton<SceneGameControl>.Instance.playerDir.x, Singleton<SceneGameControl>.Instance.playerDir.y, 0) * Time.deltaTime * speed;
        }
        // idle is set only when no movement key is held and is_playerMove is false.
        if (!(Input.GetKey(KeyCode.A)) && !(Input.GetKey(KeyCode.W)) && !(Input.GetKey(KeyCode.S)) && !(Input.GetKey(KeyCode.D)) &&!Singleton<SceneGameControl>.Instance.is_playerMove)
        {
            animator.SetBool("idle", true);
            animator.SetBool("ps_ah_d", false);
        }
        //防御状态
        if (Singleton<SceneGameControl>.Instance.is_playerShield && Singleton<Player>.Instance.gameObject.GetComponent<PlayerDate>().ward >1)
        {
            // The shield check runs after the idle check. When is_playerShield is set and ward is
            // above 1, it overrides idle in the same frame, even while standing still.
            animator.SetBool("idle", false);
            animator.SetBool("ps_ah_d", true);
        }
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Both flags are cleared on exit, so neither is left set for the next state.
        animator.SetBool("idle", false);
        animator.SetBool("ps_ah_d", false);
    }

}

/*
 * Declares an animation state behaviour with no callbacks, so it changes nothing.
 */
using UnityEngine;

public class Aoerdun_ShootTrace : StateMachineBehaviour
{

}

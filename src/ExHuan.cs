/*
 * Same pooled blast pattern as ExChi but with no sound: from 60% of the Animator clip it damages
 * the player once within radius r, and at the clip's end it returns itself to the pool.
 */
using UnityEngine;

public class ExHuan : MonoBehaviour, IWardObj
{
    private bool is_demage;

    public float r;

    public Transform pos_h;

    private void OnEnable()
    {
        Debug.Log("b4");
        is_demage = false;
    }

    // Start is called before the first frame update
    void Start()
    {
        // r is measured once, from this object to the pos_h marker.
        r = Vector2.Distance(transform.position, pos_h.position);
    }

    void FixedUpdate()
    {
        AnimatorStateInfo info = GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);

        if (info.normalizedTime >= 0.6f && info.normalizedTime < 1f)
        {
            // is_demage limits the hit to once per showing; OnEnable clears it.
            if (!is_demage && Vector2.Distance(transform.position, Player.Instance.transform.position) <= r)
            {
                is_demage = true;
                SceneGameControl.Instance.PlayerDamage(gameObject);
            }
        }
        else if (info.normalizedTime >= 1f)
        {
            GameObjectPoolManager.Instance.RemoveGameObject(gameObject);
        }
    }

    public void boom()
    {
       
    }
}

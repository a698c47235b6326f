/*
 * A pooled area blast timed by its Animator. From half of the clip until its end it plays an
 * explosion sound once and damages the player once if they are within radius r; when the clip ends
 * it returns itself to the pool. OnEnable resets both flags and disables the CircleCollider2D for
 * each reuse.
 */
using UnityEngine;

public class ExChi : MonoBehaviour, IWardObj
{
    public float r;

    public Transform pos_h;

    public bool is_demage;

    bool is_sound;//本次显示是否已播放音效

    void Start()
    {
        // r is the distance to the pos_h marker, taken once at the first Start, so later reuses
        // keep it.
        r = Vector2.Distance(transform.position, pos_h.position);
    }

    private void OnEnable()
    {
        is_demage = false;
        is_sound = false;
        GetComponent<CircleCollider2D>().enabled = false;
    }

    void FixedUpdate()
    {
        AnimatorStateInfo info = GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);

        // normalizedTime from 0.5 to 1 is the damage window; once it reaches 1 the object goes
        // back to the pool.
        if (info.normalizedTime >= 0.5f && info.normalizedTime < 1f)
        {
            if (!is_demage)
            {
                // The sound plays once a showing, when the window opens.
                if (!is_sound)
                {
                    is_sound = true;
                    Singleton<AudioControl>.Instance.wushi_baozha.GetComponent<AudioSource>().Play();
                }
                if (Vector2.Distance(transform.position, Player.Instance.transform.position) <= r)
                {
                    is_demage = true;
                    SceneGameControl.Instance.PlayerDamage(gameObject);
                }
            }
        }
        else if(info.normalizedTime >= 1f)
        {
            GameObjectPoolManager.Instance.RemoveGameObject(gameObject);
        }
    }

    public void boom()
    {
        
    }
}

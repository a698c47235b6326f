/*
 * A pooled hazard that hits the player once when they come within r of pos_c and switches its
 * Animator to next. It returns itself to the pool once the "out" state has played through. boom
 * sets next the same way without dealing damage.
 */
using UnityEngine;

public class TxDao : MonoBehaviour,IWardObj
{
    public Transform pos_c;

    public Transform pos_h;

    public float r;

    private bool is_demage;
    // Start is called before the first frame update
    void Start()
    {
        // The radius is measured from pos_c, as the check below is.
        r = Vector2.Distance(pos_c.position, pos_h.position);
    }

    private void OnEnable()
    {
        is_demage = false;
        transform.GetComponent<Animator>().SetBool("next",false);
    }

    void FixedUpdate()
    {
        // The hit check runs on every physics step while the object is active, whatever the
        // animation time.
        if (Vector2.Distance(pos_c.position, Player.Instance.transform.position) <= r&& !is_demage)
        {
            is_demage = true;
            transform.GetComponent<Animator>().SetBool("next", true);
            SceneGameControl.Instance.PlayerDamage(gameObject);
        }

        AnimatorStateInfo info = GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);

        if(info.normalizedTime >= 1f && info.IsName("out"))
        {
            GameObjectPoolManager.Instance.RemoveGameObject(gameObject);
        }
    }

    public void boom()
    {
        transform.GetComponent<Animator>().SetBool("next", true);
    }
}

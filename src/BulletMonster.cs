using UnityEngine;

/// <summary>
/// Pooled enemy bullet that can fly itself toward where the player stood when it was fired and
/// expire after over_time seconds.
/// </summary>
public class BulletMonster : MonoBehaviour, IPoolObj,IBulletObj
{
    public string nameObj = "";
    public float speed = 7;

    Vector3 v;

    public bool self_move;//是否自己移动

    public bool time_over;//是否使用时间

    public float over_time;//结束时间

    public float over_time_temp;//时间暂存

    public GameObject ef;//爆炸特效

    public bool is_notParent;//是否不需要放到对象池的父对象下

    public float shockForce;//抖动强度

    bool is_aimed;//本次启用后是否已瞄准

    // Start is called before the first frame update
    void Start()
    {
        if (self_move)
        {
            // The aim is captured once each time it is fired, so the bullet flies straight rather
            // than homing.
            v = (gameObject.transform.position - Player.Instance.transform.position).normalized;
            v.z = 0;
            // Points the sprite's right axis along the flight direction.
            transform.right = -v;
            is_aimed = true;
        }
    }

    private void OnEnable()
    {
        // A bullet taken again from the pool gets no second Start: it aims again on its next
        // frame and its timer counts from zero.
        is_aimed = false;
        over_time_temp = 0;
    }

    // Update is called once per frame
    void Update()
    {

        if (self_move)
        {
            if (!is_aimed)
            {
                Start();
            }
            gameObject.transform.position -= v * Time.deltaTime * speed;
        }

        if (time_over)
        {
            if (over_time_temp >= over_time)
            {
                Boom2();
                // The timer resets so that a reused pooled bullet counts from zero again.
                over_time_temp = 0;
            }
            else
            {
                over_time_temp += Time.deltaTime;
            }
        }
    }

    public string GetName()
    {
        return nameObj;
    }

    public void Boom()
    {
        if (ef != null)
        {
            GameObject ef1 = GameObjectPoolManager.Instance.GetObj(ef);
            ef1.transform.position = transform.position;
            // Turns the effect to match the bullet's heading in degrees. Acos only gives 0 to 180,
            // so a heading below the x axis gets mirrored.
            ef1.GetComponent<ParticleSystem>().startRotation = Mathf.Acos(transform.right.x) * 180 / Mathf.PI;
            ef1.GetComponent<ParticleSystem>().Play();
        }
        transform.gameObject.SetActive(false);
        GameObjectPoolManager.Instance.RemoveGameObject(gameObject);
    }

    public void Boom2()
    {
        GameObjectPoolManager.Instance.RemoveGameObject(gameObject);
    }

    public bool Is_notParent()
    {
        return is_notParent;
    }
}

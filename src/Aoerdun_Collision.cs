using UnityEngine;

public class Aoerdun_Collision : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // A player bullet touching the boss returns to the pool and deals one damage.
        if(collision.tag == "playerBullet")
        {
            Singleton<GameObjectPoolManager>.Instance.RemoveGameObject(collision.gameObject);
            Singleton<SceneGameControl>.Instance.Damage(1);
        }
    }
}

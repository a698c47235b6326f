/*
 * Disposes of bullets that enter this object's 2D trigger, choosing by tag. EnemyBullet
 * deactivates the bullet's parent object. playerBullet, EnemyBullet2 and EnemyBullet3 are handed
 * to GameObjectPoolManager.RemoveGameObject. EnemyBulletWard first calls Boom on its IBulletObj,
 * then is removed or deactivated.
 */
using UnityEngine;

public class WallCollision : MonoBehaviour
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
        if (collision.tag == "EnemyBullet")
        {
            // Deactivating the parent hides the collider's object together with everything else
            // under that parent.
            collision.gameObject.transform.parent.gameObject.SetActive(false);
        }
        if (collision.tag == "playerBullet")
        {
            Singleton<GameObjectPoolManager>.Instance.RemoveGameObject(collision.gameObject);
            
        }
        if (collision.tag == "EnemyBullet2")
        {
            Singleton<GameObjectPoolManager>.Instance.RemoveGameObject(collision.gameObject);

        }
        if (collision.tag == "EnemyBullet3")
        {
            Singleton<GameObjectPoolManager>.Instance.RemoveGameObject(collision.gameObject);

        }
        if (collision.tag == "EnemyBulletWard")
        {
            // When the parent has IBulletObj, the parent booms and is deactivated. Otherwise the
            // component must be on the collider's own object, which booms and goes back through
            // the pool.
            if (collision.gameObject.transform.parent.GetComponent<IBulletObj>() == null)
            {
                collision.gameObject.transform.GetComponent<IBulletObj>().Boom();
                Singleton<GameObjectPoolManager>.Instance.RemoveGameObject(collision.gameObject);
            }
            else
            {
                collision.gameObject.transform.parent.GetComponent<IBulletObj>().Boom();
                collision.gameObject.transform.parent.gameObject.SetActive(false);
            }


            
            
        }





    }
}

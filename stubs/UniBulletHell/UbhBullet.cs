// Small working stand-in for the UniBulletHell bullet: moves its object along its direction at its
// speed every frame.
using UnityEngine;

public class UbhBullet : MonoBehaviour
{
    public Vector3 direction;

    public float speed;

    void Update()
    {
        transform.position += direction * speed * Time.deltaTime;
    }
}

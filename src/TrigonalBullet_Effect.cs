using UnityEngine;

public class TrigonalBullet_Effect : MonoBehaviour
{
    Material _mat;
    float _alpha;
    bool _isFadeIn = true;
    public float speed;

    // Start is called before the first frame update
    void Start()
    {
        // .material gives this renderer its own material instance, so the fade doesn't change
        // other bullets.
        _mat = GetComponent<Renderer>().material;
        // Starts fully transparent while keeping the colour.
        _mat.color = new Color(_mat.color.r, _mat.color.g, _mat.color.b, 0);
    }

    // Update is called once per frame
    void Update()
    {
        // Alpha rises by speed per second, then falls back once past 1. With speed 2, the bullet is
        // opaque after 0.5 s.
        _alpha += Time.deltaTime *speed * (_isFadeIn ? 1 : -1);
        _mat.color = new Color(_mat.color.r, _mat.color.g, _mat.color.b, _alpha);
        if (_alpha > 1)
        {
            _isFadeIn = false;
        }
        if (_alpha < 0)
        {
            _isFadeIn = true;
        }
        

    }
}

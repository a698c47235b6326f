using UnityEngine;

/// <summary>
/// Spawns a marker at each sprite vertex and logs vertex counts from the sprite and the collider
/// mesh.
/// </summary>
public class TestPo : MonoBehaviour
{
    // Start is called before the first frame update
    public Mesh m;
    public SpriteRenderer sr;
    public GameObject bb;
    void Start()
    {
        // CreateMesh(true, true) bakes in the body's position and rotation.
        m= GetComponent<PolygonCollider2D>().CreateMesh(true, true);
        sr = GetComponent<SpriteRenderer>();
        Debug.Log(sr.sprite.vertices.Length);
       for(int i=0; i< sr.sprite.vertices.Length;i++)
        {
            var bb2 = GameObject.Instantiate(bb);

            // Sprite vertices are in local space but are used here as world positions. Markers
            // line up only when the object sits at the origin without rotation or scale.
            bb2.transform.position = new Vector3(sr.sprite.vertices[i].x, sr.sprite.vertices[i].y, 0);
        }
        Debug.Log(m.vertices.Length);

    }

    private void OnGUI()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

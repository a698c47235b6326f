/*
 * Builds a grid of laser beams once, when the object wakes: xNum copies of the laser prefab,
 * rotated 90 degrees about z and spread along x, and yNum unrotated copies spread along y, all
 * parented to this object.
 */
using UnityEngine;

public class BlockadeLaser_CM : MonoBehaviour
{
    public int xNum;//生成激光的次数
    public int yNum;
    public GameObject laser;//激光的fre
    public float height;
    public float weight;

    public float interval;

    private void Awake()
    {
        float height1 = height;
        float weight1 = weight;
        // The rotated beams step down from x = weight by interval; for example weight 6, interval
        // 2 and xNum 4 give x = 6, 4, 2, 0, each at y = 0.
        for (int i =  0; i < xNum;i++)
        {

            GameObject ef1 = Instantiate(laser) ;
            ef1.transform.rotation = Quaternion.Euler(0, 0, 90);
            ef1.transform.SetParent(transform);
            // The position is set after SetParent and is a world position, so the prefab's own z
            // is kept.
            ef1.transform.position = new Vector3(weight1, 0, ef1.transform.position.z);
            weight1 -= interval;
        }
        for (int j = 0; j <yNum;j++)
        {

            GameObject ef1 = Instantiate(laser);
            ef1.transform.SetParent(transform);
            ef1.transform.position = new Vector3(0, height1, ef1.transform.position.z);
            height1 -= interval;
        }
        
    }

    private void Update()
    {
        
    }
}

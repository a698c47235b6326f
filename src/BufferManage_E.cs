using System.Collections.Generic;
using UnityEngine;

public class BufferManage_E : MonoBehaviour
{
    // Start is called before the first frame update
    public List<GameObject> BufferObj = new List<GameObject>();
    void Start()
    {
        // Requires BufferObj to be non-empty and its first element to carry an IBuffer component;
        // otherwise Start throws.
        BufferObj[0].GetComponent<IBuffer>().BufferUpdate();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

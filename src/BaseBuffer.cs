using UnityEngine;

public class BaseBuffer : MonoBehaviour, IBuffer,IPoolObj
{
    /// <summary>
    /// Same key as FireBuffer_E. A name lookup returns whichever of the two comes first in the
    /// pool.
    /// </summary>
    private string nameObj = "FireBuffer";
    public virtual void creatBuffer()
    {

        var obj = new GameObject();

    }
    public virtual void BufferRemove()
    {



    }
    public void BufferStart()
    {

    }
    public void BufferUpdate()
    {

    }

    public string GetName()
    {
        return nameObj;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


}

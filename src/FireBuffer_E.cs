/*
 * Buffer component matched by name through GetName, which BufferMiddle.Buffer_type1 compares
 * against; BufferStart and BufferUpdate only log a message.
 */
using Person;
using UnityEngine;

public class FireBuffer_E : MonoBehaviour, IBuffer, IPoolObj
{
    private string nameObj = "FireBuffer";
    public void SetBuffer()
    {



    }
    public void BufferRemove()
    {



    }
    public void BufferStart()
    {
        Debug.Log("sssaa");
    }
    public void BufferUpdate()
    {
        Debug.Log("sssaa");

    }

    public string GetName()
    {
        return nameObj;
    }
}

/*
 * Checks that BufferMiddle fills its pool through Resources.Load after its first frame and that
 * Buffer_type1 hangs a pooled buffer on its target; a name that cannot be loaded leaves the pool
 * empty and creates nothing.
 */
using Person;
using UnityEngine;
using Xunit;

public class BufferTests : SceneTest
{
    [Fact]
    public void BufferMiddleLoadsTheListedPrefabsAndPutsAPooledBufferOnItsTarget()
    {
        GameObject fire = Prefab("FireBuffer");
        fire.AddComponent<FireBuffer_E>();
        // Registered under the path BufferMiddle is expected to load for the listed name
        // FireBuffer.
        Resources.Register("perfab/buffer_e/FireBuffer", fire);
        BufferMiddle middle = New<BufferMiddle>("BufferMiddle");
        // One frame runs the component's start-up before the pool is read.
        Frames(1);
        Assert.Equal(new[] { fire }, middle.bufferPool);
        Assert.Equal(10, LevelCode.ID_Null);

        GameObject target = new GameObject("target");
        target.transform.position = new Vector3(3, 4, 0);
        middle.Buffer_type1(target, 1, "FireBuffer");
        FireBuffer_E buffer = Object.FindObjectOfType<FireBuffer_E>();
        // The buffer is a child of the target, so moving the target carries it along.
        Assert.Same(target.transform, buffer.transform.parent);
        target.transform.position = new Vector3(5, 5, 0);
        Near(new Vector3(5, 5, 0), buffer.transform.position);

        BufferManage_E manage = New<BufferManage_E>("BufferManage_E");
        manage.BufferObj.Add(buffer.gameObject);
        // With the buffer listed in BufferManage_E, one frame is expected to log sssaa.
        Assert.Contains("sssaa", Logged(() => Frames(1)));
    }

    [Fact]
    public void AListedPrefabThatResourcesCannotLoadStaysOutOfThePool()
    {
        BufferMiddle middle = New<BufferMiddle>("BufferMiddle");
        Frames(1);
        // Nothing was registered, so the load fails, the pool stays empty and a request for that
        // name makes no buffer.
        Assert.Empty(middle.bufferPool);
        middle.Buffer_type1(new GameObject("target"), 1, "FireBuffer");
        Assert.Null(Object.FindObjectOfType<FireBuffer_E>());
    }
}

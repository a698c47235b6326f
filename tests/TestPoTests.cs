/*
 * One frame of TestPo logs the sprite's vertex count and then the collider's point count, and
 * places a copy of the bb marker on each sprite vertex.
 */
using UnityEngine;
using Xunit;

public class TestPoTests : SceneTest
{
    [Fact]
    public void TestPoMarksEachSpriteVertexAndLogsTheColliderMeshSize()
    {
        TestPo po = New<TestPo>("TestPo");
        po.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite(new[] { new Vector2(-1, -1), new Vector2(1, -1), new Vector2(1, 1) });
        po.gameObject.AddComponent<PolygonCollider2D>().points = new Vector2[5];
        po.bb = New<Ball>("marker", 50, 50).gameObject;
        string log = Logged(() => Frames(1));
        Assert.Equal(new[] { "3", "5" }, log.Split('\n', System.StringSplitOptions.RemoveEmptyEntries));
        Ball[] markers = Object.FindObjectsOfType<Ball>();
        // The marker itself plus one copy for each of the 3 vertices gives 4.
        Assert.Equal(4, markers.Length);
        Near(new Vector3(1, 1, 0), markers[3].transform.position);
    }
}

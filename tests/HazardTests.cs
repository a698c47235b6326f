/*
 * Checks the pooled hazards ExChi, ExHuan and TxDao against a player 1 unit away. Each prefab has
 * an Animator playing show, a circle collider and an edge point; tests count frames until hp drops
 * or the hazard goes back inactive. SceneGameControl's is_playerShield sends hits to ward instead
 * of hp.
 */
using UnityEngine;
using Xunit;

public class HazardTests : SceneTest
{
    readonly PlayerDate player;
    readonly SceneGameControl control;

    public HazardTests()
    {
        player = NewPlayer(1, 0);
        control = New<SceneGameControl>("SceneGameControl");
        New<AudioControl>("AudioControl").wushi_baozha = New<AudioSource>("wushi_baozha").gameObject;
    }

    static T Hazard<T>(string name, out Transform edge) where T : Component
    {
        GameObject prefab = Prefab(name);
        prefab.AddComponent<Animator>().Play("show");
        prefab.AddComponent<CircleCollider2D>();
        edge = new GameObject("pos_h").transform;
        edge.SetParent(prefab.transform);
        // The edge sits 1.5 units out on x: the player at x 1 is inside it, at x 3 outside.
        edge.position = new Vector3(1.5f, 0, 0);
        return prefab.AddComponent<T>();
    }

    [Fact]
    public void ExChiHitsOnceAShowingGoesBackToThePoolAndTheShieldTakesTheNextHit()
    {
        ExChi prefabChi = Hazard<ExChi>("ExChi", out Transform edge);
        prefabChi.pos_h = edge;
        GameObject prefab = prefabChi.gameObject;
        GameObject chi = GameObjectPoolManager.Instance.GetObj(prefab);
        // The collider starts disabled when taken from the pool.
        Assert.False(chi.GetComponent<CircleCollider2D>().enabled);
        // No hit in 20 frames, one hit by frame 45 while still active, and by frame 55 it is
        // pooled with no second hit.
        Frames(20);
        Assert.Equal(100, player.hp);
        Frames(25);
        Assert.Equal(99, player.hp);
        Assert.True(chi.activeSelf);
        Frames(10);
        Assert.Equal(99, player.hp);
        Assert.False(chi.activeSelf);

        // With the shield on, the reused ExChi's hit lands on ward, which reads 99, and hp stays
        // 99.
        control.is_playerShield = true;
        Assert.Same(chi, GameObjectPoolManager.Instance.GetObj(prefab));
        Frames(60);
        Assert.Equal(99, player.hp);
        Assert.Equal(99, player.ward);
        Assert.False(chi.activeSelf);
    }

    [Fact]
    public void ExHuanOpensItsWindowAt60PercentAndMissesAPlayerOutOfReach()
    {
        ExHuan prefabHuan = Hazard<ExHuan>("ExHuan", out Transform edge);
        prefabHuan.pos_h = edge;
        GameObject prefab = prefabHuan.gameObject;
        GameObjectPoolManager.Instance.GetObj(prefab);
        // No hit by frame 30, one by frame 40.
        Frames(30);
        Assert.Equal(100, player.hp);
        Frames(10);
        Assert.Equal(99, player.hp);

        // Past the edge, a full 60 frames pass with no hit and the hazard ends inactive.
        player.transform.position = new Vector3(3, 0, 0);
        GameObject huan = GameObjectPoolManager.Instance.GetObj(prefab);
        Frames(60);
        Assert.Equal(99, player.hp);
        Assert.False(huan.activeSelf);
    }

    [Fact]
    public void TxDaoHitsOnTouchMovesOnThroughNextAndTheShieldBlocksIt()
    {
        TxDao dao = Hazard<TxDao>("TxDao", out Transform edge);
        dao.pos_h = edge;
        dao.pos_c = dao.transform;
        GameObject prefab = dao.gameObject;
        GameObject blade = GameObjectPoolManager.Instance.GetObj(prefab);
        Animator ani = blade.GetComponent<Animator>();
        // A touch hits within 3 frames and sets next; playing out then lets it pool within 52
        // frames without another hit.
        Frames(3);
        Assert.Equal(99, player.hp);
        Assert.True(ani.GetBool("next"));
        ani.Play("out");
        Frames(52);
        Assert.Equal(99, player.hp);
        Assert.False(blade.activeSelf);

        control.is_playerShield = true;
        GameObjectPoolManager.Instance.GetObj(prefab);
        // Reuse clears next; with the shield on, one frame later the hit lands on ward and next is
        // set again.
        Assert.False(ani.GetBool("next"));
        Frames(1);
        Assert.Equal(99, player.hp);
        Assert.Equal(99, player.ward);
        Assert.True(ani.GetBool("next"));
    }
}

/*
 * Checks BulletMonster flight, timing and pooling, the TrigonalBullet fade, and how WallCollision
 * treats each bullet tag. Bullets are taken from GameObjectPoolManager so the tests can see them
 * go back inactive and come out again as the same object.
 */
using UnityEngine;
using Xunit;

public class BulletTests : SceneTest
{
    /// <summary>A bullet prefab that flies itself at the player and times out after 1 s.</summary>
    static GameObject FlyingBullet()
    {
        GameObject prefab = Prefab("bullet");
        BulletMonster settings = prefab.AddComponent<BulletMonster>();
        settings.self_move = true;
        settings.time_over = true;
        settings.over_time = 1;
        return prefab;
    }

    [Fact]
    public void BulletMonsterFliesAtWhereThePlayerStoodAndTimesOutIntoThePool()
    {
        NewPlayer(0, -10);
        GameObject prefab = FlyingBullet();
        // The player at (0, -10) is where the bullet aims when it starts.
        GameObject bullet = GameObjectPoolManager.Instance.GetObj(prefab);
        Frames(25);
        // After 25 frames the bullet is 3.5 units down, heading (right) straight down at where the
        // player stood.
        Near(new Vector3(0, -3.5f, 0), bullet.transform.position, 0.05f);
        Near(new Vector3(0, -1, 0), bullet.transform.right);
        // 55 frames in all passes the 1 s over_time, so the bullet is pooled, inactive, with its
        // timer back at 0.
        Frames(30);
        Assert.False(bullet.activeSelf);
        Assert.Equal(0, bullet.GetComponent<BulletMonster>().over_time_temp);
    }

    [Fact]
    public void ABulletTakenAgainFromThePoolAimsAnewAndCountsItsTimeFromZero()
    {
        PlayerDate player = NewPlayer(0, -10);
        GameObject prefab = FlyingBullet();
        GameObject bullet = GameObjectPoolManager.Instance.GetObj(prefab);
        Frames(10);
        // Boom pools the bullet after 10 frames, mid-flight and mid-timer.
        bullet.GetComponent<BulletMonster>().Boom();

        // Moving the player before reuse shows whether the bullet aims again or keeps its old
        // heading.
        player.transform.position = new Vector3(10, 0, 0);
        Assert.Same(bullet, GameObjectPoolManager.Instance.GetObj(prefab));
        bullet.transform.position = Vector3.zero;
        Frames(45);
        Assert.True(bullet.activeSelf);
        // 10 + 45 frames would pass 1 s, so the bullet is alive only if its timer restarted at
        // zero; 6.3 units along x shows it flew toward the new place.
        Near(new Vector3(6.3f, 0, 0), bullet.transform.position, 0.05f);
        Near(new Vector3(1, 0, 0), bullet.transform.right);
    }

    [Fact]
    public void BoomLeavesItsEffectTurnedToTheHeadingAndPoolsTheBullet()
    {
        GameObject ef = Prefab("ef");
        ef.AddComponent<ParticleSystem>();
        BulletMonster bullet = New<BulletMonster>("bullet", 2, 3);
        bullet.ef = ef;
        // Heading set straight up, so the effect's startRotation is expected to be 90 degrees.
        bullet.transform.right = new Vector3(0, 1, 0);
        bullet.Boom();
        ParticleSystem effect = Object.FindObjectOfType<ParticleSystem>();
        Near(new Vector3(2, 3, 0), effect.transform.position);
        Assert.Equal(90, effect.startRotation, 2);
        Assert.True(effect.isPlaying);
        Assert.False(bullet.gameObject.activeSelf);
    }

    [Fact]
    public void TrigonalBulletFadesInAtItsSpeedOnItsOwnMaterial()
    {
        Renderer other = New<Renderer>("other");
        TrigonalBullet_Effect fade = New<TrigonalBullet_Effect>("tri");
        fade.speed = 2;
        Renderer renderer = fade.gameObject.AddComponent<Renderer>();
        // renderer shares other's own copy; the fade reads renderer.material, which copies it
        // again, so at speed 2 ten 0.02 s frames give alpha 0.4 (10 × 0.02 × 2) while other keeps
        // 1.
        renderer.sharedMaterial = other.material;
        Frames(10);
        Assert.Equal(0.4f, renderer.material.color.a, 3);
        Assert.Equal(1, other.material.color.a);
    }

    [Fact]
    public void WallCollisionHidesPoolsOrBoomsEachBulletTag()
    {
        WallCollision wall = New<WallCollision>("wall");
        // Makes a collider object with the tag, optionally under a parent, and sends the wall the
        // trigger message a physics hit would.
        GameObject Hit(string tag, GameObject parent = null)
        {
            GameObject bullet = New<CircleCollider2D>(tag).gameObject;
            bullet.tag = tag;
            bullet.transform.SetParent(parent?.transform);
            wall.gameObject.SendMessage("OnTriggerEnter2D", bullet.GetComponent<Collider2D>());
            return bullet;
        }
        GameObject enemyParent = new GameObject("enemy");
        Hit("EnemyBullet", enemyParent);
        // An EnemyBullet hit hides its parent, not just the bullet.
        Assert.False(enemyParent.activeSelf);
        foreach (string tag in new[] { "playerBullet", "EnemyBullet2", "EnemyBullet3" })
        {
            GameObject bullet = Hit(tag);
            Assert.False(bullet.activeSelf);
            // Each of these tags hides the bullet and leaves it under a parent named after the
            // tag.
            Assert.Equal(tag, bullet.transform.parent.name);
        }

        BulletMonster wardParent = New<BulletMonster>("wardParent");
        Hit("EnemyBulletWard", wardParent.gameObject);
        // A ward bullet under a BulletMonster hides that parent, which ends up under an object of
        // its own name.
        Assert.False(wardParent.gameObject.activeSelf);
        Assert.Equal("wardParent", wardParent.transform.parent.name);
        GameObject prefab = Prefab("ward");
        prefab.tag = "EnemyBulletWard";
        prefab.AddComponent<CircleCollider2D>();
        prefab.AddComponent<BulletMonster>();
        // A pooled ward bullet with its own BulletMonster and no such parent: the hit hides it
        // alone, its holder stays active, and the pool hands the same object back.
        GameObject lone = GameObjectPoolManager.Instance.GetObj(prefab);
        wall.gameObject.SendMessage("OnTriggerEnter2D", lone.GetComponent<Collider2D>());
        Assert.False(lone.activeSelf);
        Assert.True(lone.transform.parent.gameObject.activeSelf);
        Assert.Same(lone, GameObjectPoolManager.Instance.GetObj(prefab));
    }
}

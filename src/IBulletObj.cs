/// <summary>
/// When Is_notParent returns true, BaseGameObjectPool leaves the copy unparented from the pool.
/// </summary>
public interface IBulletObj
{
    void Boom();

    bool Is_notParent();
}

/// <summary>
/// A monster's health, read by the UI and lowered by SceneGameControl.Damage.
/// </summary>
public interface IDataObj
{
    float GetHp();

    void Damage(int d);
}

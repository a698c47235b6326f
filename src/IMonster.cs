/// <summary>
/// A single CombineOver call, with no arguments or result.
/// </summary>
public interface IMonster
{
    void CombineOver();
}

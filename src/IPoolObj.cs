/// <summary>
/// A contract for an object that reports a name string.
/// </summary>
public interface IPoolObj
{
    string GetName();
}

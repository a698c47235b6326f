/// <summary>
/// A contract with only a name getter and a BufferUpdate method.
/// </summary>
public interface IBuffer
{
    string GetName();

    void BufferUpdate();
}

/// <summary>
/// Four states; walk, the first, is the default for new fields.
/// </summary>
public enum DrongState
{
    walk,
    attack,
    mofa,
    dead
}

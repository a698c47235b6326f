/// <summary>
/// A hazard the player's shield can block; boom is called instead of hurting the player.
/// </summary>
public interface IWardObj
{
    void boom();
}

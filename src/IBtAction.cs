/// <summary>
/// A behaviour tree leaf that does something when ticked.
/// </summary>
public interface IBtAction : IBtNode
{
}

/// <summary>
/// A behaviour tree node that tests something when ticked: Success for true, Failure for false.
/// </summary>
public interface IBtCondition : IBtNode
{
}
